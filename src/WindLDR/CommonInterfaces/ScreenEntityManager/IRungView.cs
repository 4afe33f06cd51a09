using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces.ScreenEntityManager
{
    /// <summary>
    /// Draws and edits a single rung; positions are logical grid positions, not pixels.
    /// </summary>
    public interface IRungView
    {
        EnumEditorMode EditorMode
        {
            get;
            set;
        }

        /// <summary>
        /// this method is used for drawing the logicals on rungs
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="drawRectangle"></param>
        void Draw(Graphics graphicsObject, Rectangle drawRectangle, Rectangle clientRectangle);

        /// <summary>
        /// xPos and startPixel place the rung on the printed page.
        /// </summary>
        void Print(Graphics graphicsObject, Rectangle drawRectangle, Rectangle clientRectangle, int xPos, bool printRungNumbers, int startPixel);

        /// <summary>
        /// traversing through the loop the rung element and deleting the rung element part for red Excursion
        /// </summary>
        /// <param name="logicalStartDrawPosition"></param>
        /// <param name="logicalEndDrawPosition"></param>
        /// <returns></returns>
        bool DrawEraseLines(Point logicalStartDrawPosition, Point logicalEndDrawPosition);

        /// <summary>
        /// traversing through the loop the rung element and deleting the rung element part
        /// </summary>
        /// <param name="logicalStartDrawPosition"></param>
        /// <param name="logicalEndDrawPosition"></param>
        /// <returns></returns>
        bool EraseLines(Point logicalStartDrawPosition, Point logicalEndDrawPosition);

        /// <summary>
        /// This function adds the RungElements(logicals) in the rung space of the 
        /// required code for adding a Rung Element
        /// </summary>
        /// <param name="logicalPosition"></param>
        /// <param name="coilType"></param>
        /// <param name="symbolRef"></param>
        /// <param name="currentSelPosition"></param>
        /// <returns></returns>
        bool AddRungElement(Point logicalPosition, int coilType, int symbolRef, ref Point currentSelPosition, bool isEditCoil, IStack currentUndoStack);
        /// <summary>
        /// currentSelPosition is passed by reference so that it can be moved past the new element.
        /// </summary>
        bool AddRungElement(Point startPoint, int a_coilType, List<OperandStruct> symbolRefSource, EnumDataTypes dataType, ref Point currentSelPosition, bool isEditCoil, IStack currentUndoStack);
        bool AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, string[] communicationData, ref Point currentSelPosition, bool isEditCoil, IStack currentUndoStack);
        bool AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, ref Point currentSelPosition, bool isEditCoil, IStack currentUndoStack);

        /// <summary>
        /// this function inserts a ladder line
        /// </summary>
        /// <param name="currentStartPostion"></param>
        void AddLadderLine(Point currentStartPostion);

        /// <summary>
        /// this function inserts a ladder column
        /// </summary>
        /// <param name="currentStartPostion"></param>
        void AddLadderColumn(Point currentStartPostion);

        /// <summary>
        /// this function is used to add delete the logical/Rung Element
        /// </summary>
        /// <param name="currentStartPosition"></param>
        /// <param name="coilType"></param>
        /// <returns></returns>
        bool DeleteRungElement(Point currentStartPosition, int coilType, IStack currentUndoStack);

        /// <summary>
        /// This function is used to delete the coil
        /// </summary>
        /// <param name="currentStartPostion"></param>
        void DeleteCoil(Point currentStartPostion, IStack currentUndoStack);

        /// <summary>
        /// This function is used to delete the ladder line
        /// </summary>
        /// <param name="currentStartPostion"></param>
        void DeleteLadderLine(Point currentStartPostion);

        /// <summary>
        /// This function is used to delete the ladder column
        /// </summary>
        /// <param name="currentStartPostion"></param>
        void DeleteLadderColumn(Point currentStartPostion);

        /// <summary>
        /// this function is used to set the editor mode
        /// </summary>
        /// <param name="editorMode"></param>
        void SetEditorMode(EnumEditorMode editorMode);

        /// <summary>
        /// Returns the element that covers the given grid position.
        /// </summary>
        IRungElement GetSelectedRungElement(Point currentStartPostion);

        void DeleteSelection(IStack currentUndoStack);

        Rectangle GetSelectedRungArea();

        /// <summary>
        /// Returns copies of the selected elements for the clipboard.
        /// </summary>
        List<IRungElement> CopySelection();

        /// <summary>
        /// currentStartPosition is updated to where the pasted element ends.
        /// </summary>
        bool PasteRungElement(Point pastePosition, IRungElement rungElementToPaste, ref Point currentStartPosition, bool isEditCoil, IStack currentUndoStack, string[] communicationData, int maxColumnLength);

        /// <summary>
        /// Converts the logical selection into screen coordinates for the given client rectangle.
        /// </summary>
        Rectangle GetScreenSelectionRectangle(Graphics graphics, Rectangle clientRectangle);

        List<OperandStruct> GetSelectedOperands();

        /// <summary>
        /// The ladder is passed in so that the new operands can be checked against the whole
        /// program.
        /// </summary>
        void IncrementDecrementOperands(int incrementValue, IStack currentUndoStack, ILadder ladder);

        int GetRungIndexForCommentArea(Rectangle clientRectangle, Point mousePoint);

        int GetRungIndexForRungSeperator(Rectangle clientRectangle, Point mousePoint);

    }
}
