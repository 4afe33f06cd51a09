/*
 * Carries an EnumEntitySelectionCriteria value for a selection-change event; the value set by the
 * constructor can be replaced later through the read-write SelectionCriteria property.
 */
using FBD.CommonEnumerations;
using System;

namespace FBCommonInterfaces.EventClasses
{
	public class DrawingElementSelectionChangeEventArgs : EventArgs
	{
		private EnumEntitySelectionCriteria selectionCriteria;
		public DrawingElementSelectionChangeEventArgs(EnumEntitySelectionCriteria entitySelectionCriteria)
		{
			selectionCriteria = entitySelectionCriteria;
		}

		public EnumEntitySelectionCriteria SelectionCriteria
		{
			get { return selectionCriteria; }
			set { selectionCriteria = value; }
		}
	}
}
