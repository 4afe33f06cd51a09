namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    using System.Collections.Generic;
    
    using FBCommonInterfaces;

    /// <summary>
    /// The Action Data class representation.
    /// </summary>
    public class ActionData : IActionData
    {
        /// <summary>
        /// FB entities.
        /// </summary>
        private List<IFBEntity> fbEntities = new List<IFBEntity>();

        /// <summary>
        /// The map source entitites dictionary
        /// </summary>
        private Dictionary<string, IFBEntity> mapsourceEntities = new Dictionary<string, IFBEntity>();

        /// <summary>
        /// The map destination entities dictionaru
        /// </summary>
        private Dictionary<string, IFBEntity> mapdestEntities = new Dictionary<string, IFBEntity>();
        
        /// <summary>
        /// List of modified entities - drawing objects
        /// </summary>
        private List<IFBEntity> modifiedEntityList = new List<IFBEntity>();
        
        /// <summary>
        /// Text object entities
        /// </summary>
        private List<ITextObject> txtObjEntitiesList = new List<ITextObject>();
        
        /// <summary>
        /// List of Modified text objects entities
        /// </summary>
        private List<ITextObject> modifiedtxtObjEntityList = new List<ITextObject>();

        /// <summary>
        /// Initializes a new instance of the ActionData class.
        /// </summary>
        /// <param name="entities">List of FB entities</param>
        public ActionData(List<IFBEntity> entities)
        {
            // The list is stored by reference, not copied, so later changes by the caller are seen
            // by undo and redo.
            this.fbEntities = entities;
        }

        /// <summary>
        /// Initializes a new instance of the ActionData class.
        /// </summary>
        /// <param name="entities">List of FB entities</param>
        /// <param name="mapsourceEntities">List of source FB</param>
        /// <param name="mapdestEntities">List of destination FB.</param>
        public ActionData(
            List<IFBEntity> entities,
            Dictionary<string, IFBEntity> mapsourceEntities,
            Dictionary<string, IFBEntity> mapdestEntities)
        {
            // When this constructor is used, the given dictionaries replace the empty defaults;
            // passing null leaves the maps null and the move commands' lookups throw.
            this.fbEntities = entities;
            this.mapsourceEntities = mapsourceEntities;
            this.mapdestEntities = mapdestEntities;
        }

        /// <summary>
        /// Initializes a new instance of the ActionData class.
        /// </summary>
        /// <param name="entities">List of FB entities</param>
        /// <param name="modifiedDrawingObject">Modified FB</param>
        public ActionData(List<IFBEntity> entities, IFBEntity modifiedDrawingObject)
        {
            this.fbEntities = entities;
            // A single modified object is wrapped into the list so that consumers only ever deal
            // with ModifiedDrawingEntityObj as a list.
            this.modifiedEntityList.Add(modifiedDrawingObject);
        }

        /// <summary>
        /// Initializes a new instance of the ActionData class.
        /// </summary>
        /// <param name="entities">List of FB entities</param>
        /// <param name="modifiedDrawingObjectList">List of modified FB blocks</param>
        public ActionData(List<IFBEntity> entities, List<IFBEntity> modifiedDrawingObjectList)
        {
            this.fbEntities = entities;
            this.modifiedEntityList = modifiedDrawingObjectList;
        }

        /// <summary>
        /// Initializes a new instance of the ActionData class.
        /// </summary>
        /// <param name="entities">List of FB entities</param>
        /// <param name="txtEntities">List of text object entitites</param>
        /// <param name="mapsourceEntities">Source map object entities</param>
        /// <param name="mapdestEntities">Destination map object entities</param>
        /// <param name="modifiedTextObjectList">List of modified text object entities</param>
        public ActionData(
            List<IFBEntity> entities,
            Dictionary<string, IFBEntity> mapsourceEntities,
            Dictionary<string, IFBEntity> mapdestEntities,
            List<ITextObject> txtEntities,
            List<ITextObject> modifiedTextObjectList)
        {
            // Every collection not passed to a constructor stays as an empty list or dictionary,
            // so consumers can iterate without null checks unless null is passed in explicitly.
            this.txtObjEntitiesList = txtEntities;
            this.modifiedtxtObjEntityList = modifiedTextObjectList;
            this.fbEntities = entities;
            this.mapsourceEntities = mapsourceEntities;
            this.mapdestEntities = mapdestEntities;
        }

        /// <summary>
        /// Initializes a new instance of the ActionData class
        /// </summary>
        /// <param name="entities">List of FB entities</param>
        /// <param name="txtEntities">List of text object</param>
        public ActionData(List<IFBEntity> entities, List<ITextObject> txtEntities)
        {
            this.fbEntities = entities;
            this.txtObjEntitiesList = txtEntities;
        }

        /// <summary>
        /// Initializes a new instance of the ActionData class.
        /// </summary>
        /// <param name="txtEntities">List of text object</param>
        public ActionData(List<ITextObject> txtEntities)
        {
            // Here fbEntities stays an empty list, so the FB commands iterate over nothing for a
            // text-only action.
            this.txtObjEntitiesList = txtEntities;
        }
        /// <summary>
        /// Initializes a new instance of the ActionData class.
        /// </summary>
        /// <param name="txtEntities">List of text object</param>
        /// <param name="modifiedTextObject">modified text object.</param>
        public ActionData(List<ITextObject> txtEntities, ITextObject modifiedTextObject)
        {
            this.txtObjEntitiesList = txtEntities;
            this.modifiedtxtObjEntityList.Add(modifiedTextObject);
        }

        /// <summary>
        /// Initializes a new instance of the ActionData class.
        /// </summary>
        /// <param name="txtEntities">List of text object</param>
        /// <param name="modifiedTextObjectList">List of modified text object.</param>
        public ActionData(List<ITextObject> txtEntities, List<ITextObject> modifiedTextObjectList)
        {
            this.txtObjEntitiesList = txtEntities;
            this.modifiedtxtObjEntityList = modifiedTextObjectList;
        }

        /// <summary>
        /// Gets the FB entities
        /// </summary>
        public List<IFBEntity> FbEntities
        {
            get
            {
                return this.fbEntities;
            }
        }

        /// <summary>
        /// Gets the map source entities
        /// </summary>
        public Dictionary<string, IFBEntity> MapSourceEntities
        {
            get
            {
                return this.mapsourceEntities;
            }
        }

        /// <summary>
        /// Gets the map destination entities
        /// </summary>
        public Dictionary<string, IFBEntity> MapDestinationEntities
        {
            get
            {
                return this.mapdestEntities;
            }
        }

        /// <summary>
        /// Gets the modified FB entity objects
        /// </summary>
        public List<IFBEntity> ModifiedDrawingEntityObj
        {
            get
            {
                return this.modifiedEntityList;
            }
        }

        /// <summary>
        /// Gets the text object entities.
        /// </summary>
        public List<ITextObject> TextObjectEntityList
        {
            get
            {
                return this.txtObjEntitiesList;
            }
        }

        /// <summary>
        /// Gets the modified text object entities list
        /// </summary>
        public List<ITextObject> ModifiedTextObjectEntityList
        {
            get
            {
                return this.modifiedtxtObjEntityList;
            }
        }
    }
}
