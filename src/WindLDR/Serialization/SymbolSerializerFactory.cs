/*
 * Chooses the serializer for a symbol file format and sends symbol-table reads, writes and
 * cross-reference output to it. SymbolSerializerFactory is a single, lazily created instance whose
 * LDRSymbolFileType picks either SymFileSerializer or TagFileSerializer. SymbolSerializerMain sets
 * that type on the shared instance, keeps the serializer it gets back and forwards every call to
 * it.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.TagManager;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Factory implementation for supporting .sym and .tag files,
    /// using common ISymbolSerializer interface.
    /// </summary>
    public class SymbolSerializerFactory
    {
        /// <summary>
        /// Created on the first access to Instance and shared by all callers, so an
        /// LDRSymbolFileType set by one caller is seen by the next.
        /// </summary>
        private static SymbolSerializerFactory instance;
        private SymbolFileType ldrSymbolFileType;
        /// <summary>
        /// The last serializer handed out. It is returned again when LDRSymbolFileType matches
        /// neither case, and is null if that happens before any case has matched.
        /// </summary>
        private ISymbolSerializer activeSymbolSerializer;

        private SymbolSerializerFactory()
        {
        }

        public static SymbolSerializerFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SymbolSerializerFactory();
                }
                return instance;
            }
        }

        public SymbolFileType LDRSymbolFileType
        {
            get
            {
                return ldrSymbolFileType;
            }
            set
            {
                ldrSymbolFileType = value;
            }
        }

        public ISymbolSerializer ActiveSymbolSerializer
        {
            get
            {
                // Every get creates a new serializer object, so a caller that needs the same
                // object again must keep its own reference.
                switch (LDRSymbolFileType)
                {
                    case SymbolFileType.SymFile:
                        activeSymbolSerializer = new SymFileSerializer();
                        break;
                    case SymbolFileType.TagFile:
                        activeSymbolSerializer = new TagFileSerializer();
                        break;
                }
                return activeSymbolSerializer;
            }
        }
    }

    /// <summary>
    /// This class is intended to be used to abstract consumers from knowing
    /// when to create which kind of serializer for serializing symbol table(s).
    /// 
    /// The class intentionally does not provide any methods for reading .ldr files.
    /// The factory will create different types of serializers setting the
    /// ActiveSymbolSerializer to apply the serialization of specific file types.
    /// </summary>
    public class SymbolSerializerMain
    {
        private ISymbolSerializer activeSymbolSerializer;

        public SymbolSerializerMain(SymbolFileType symbolFileType)
        {
            SymbolSerializerFactory.Instance.LDRSymbolFileType = symbolFileType;
            // The serializer is taken once here; changing the factory's file type later does not
            // affect this instance.
            activeSymbolSerializer = SymbolSerializerFactory.Instance.ActiveSymbolSerializer;
        }

        public ISymbolSerializer ActiveSymbolSerializer
        {
            get
            {
                return activeSymbolSerializer;
            }
        }

        public bool Write(string filePath, ISymbolTable symbolTable)
        {
            // All three operations go to the serializer chosen in the constructor.
            return ActiveSymbolSerializer.Write(filePath, symbolTable);
        }

        public List<TCE.ICore.Data.DeviceInfoV2> WriteCrossReferenceFile(string filePath, ISymbolTable symbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList)
        {
            return ActiveSymbolSerializer.WriteCrossReferenceFile(filePath, symbolTable, crossReferenceDataInfoList);
        }

        public ISymbolTable Read(string filePath, ISymbolTable symbolTable)
        {
            return ActiveSymbolSerializer.Read(filePath, symbolTable);
        }
    }
}
