/*
 * Routes editor commands to circuit diagram views. Most members take a diagramID that picks the
 * target view, and they cover drawing, deletion, alignment, clipboard work and selection queries.
 * Undo, redo, view teardown and the project-wide modified flag take no ID. Alignment and
 * cut/copy/paste also receive a menuButtonOption integer.
 */
using CommonInterfaces;
using FBD.CommonEnumerations;
using System.Drawing;

namespace FBCommonInterfaces
{
	/// <summary>
	/// Manages the interactions between the circuit diagram views.
	/// </summary>
	public interface IFBDScreenManager
	{
		void AddDrawEntity(int diagramID, IFunctionBlockInfo fbInfo, Point location);
		ICircuitDiagramView CreateMainCircuitDiagramView(int diagramID, ICircuitDiagram diagram);
		void DeleteSelection(int diagramID);
		void AllignSelectedFunctionBlock(int diagramID, int menuButtonOption);
		IFBEntityView GetSelectedCircuitElement(int diagramID);
		ICircuitDiagram GetMainCircuitDaigram();
		ICircuitDiagramView GetSelectedView(int diagramID);
		void PerformCutCopyPaste(int diagramID, int menuButtonOption);
		void ExecuteUndo();
		void ExecuteRedo();
		IFunctionBlock GetSelectedFunctionBlock(int diagramID);
		void DeleteAllViews();
		void SetModifiedFlag(int diagramID, bool isModified);
		bool GetModifiedFlag(int diagramID);
		bool IsProjectModified();
		void SetModifiedFlagForAllPrograms(bool isModified);		
	}
}
