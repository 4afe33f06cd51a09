/*
 * Event data that carries either a script or a script id. Each constructor sets at most one of
 * them, and the private setters keep both fixed after construction.
 */
using System;
using WindLDR.ScriptManager.Interfaces;

namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ScriptEventArgs : EventArgs
    {
        private IScript script;

        private int scriptId;

        public IScript Script
        {
            get { return script; }
            private set { script = value; }
        }

        public int ScriptId
        {
            get { return scriptId; }
            private set { scriptId = value; }
        }

        /// <summary>
        /// ScriptId stays zero with this constructor.
        /// </summary>
        public ScriptEventArgs(IScript script)
        {
            this.Script = script;
        }

        /// <summary>
        /// Script stays null with this constructor, so a handler reads whichever value the raiser
        /// supplied.
        /// </summary>
        public ScriptEventArgs(int scriptId)
        {
            this.ScriptId = scriptId;
        }

        public ScriptEventArgs()
        {

        }
    }
}
