using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals.Structures;
using Xunit;

namespace Tests
{
    public class FasfnTests
    {
        /// <summary>
        /// An ANST rung element that answers only what the module reader asks: its operand count
        /// and its communication data.
        /// </summary>
        private class AnstElement : RealProxy
        {
            private readonly List<string> data;
            private readonly int operands;

            public AnstElement(int operands, params string[] data) : base(typeof(IRungElement))
            {
                this.operands = operands;
                this.data = new List<string>(data);
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    case "GetOperandList": result = Enumerable.Range(0, operands).Select(i => new OperandStruct()).ToList(); break;
                    case "GetCommunicationDataItemsInContainer": result = data.Count; break;
                    case "GetCommunicationData": result = data[(int)call.Args[0]]; break;
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }

            public IRungElement Element { get { return (IRungElement)GetTransparentProxy(); } }
        }

        private static string[] Channels(int count, params string[] values)
        {
            var list = new List<string>();
            for (int i = 0; i < count; i++) list.AddRange(values);
            return list.ToArray();
        }

        [Fact]
        public void AnstModulesAreReadSlotBySlotFromTheCommunicationData()
        {
            var data = new List<string> { "-1", ((int)ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1).ToString() };
            var current = ((int)ValterenAnalogModule.Signal_Type.CURRENT_INPUT).ToString();
            data.AddRange(new[] { "0", "0", "0", "4000", current, "1", "-100", "100", "0", "0", "0", "4095" });
            data.Add(((int)ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1).ToString());
            data.AddRange(new[] { "D1000", "1" });
            data.AddRange(Channels(8, "0", "3", "2", "0", "-2000", "13000"));
            data.AddRange(new[] { "0", "10000", "250", "3435", "0", "0", "5000", "250", "3000", "0" });

            var modules = new ValterenAnalogModules(new AnstElement(3, data.ToArray()).Element);

            Assert.False(modules.GetEnabled(0));
            var l03 = modules.GetModule(1);
            Assert.True(l03.GetEnabled());
            Assert.Equal(ValterenAnalogModule.Module_Group.Analog_I_O_module, l03.IsModuleGroup());
            Assert.Equal(ValterenAnalogModule.Signal_Type.CURRENT_INPUT, l03.GetSignalType(1));
            Assert.Equal(-100, l03.GetMinimumValue(1));
            Assert.Equal(4095, l03.GetMaximumValue(2));
            Assert.False(l03.IsChannelValid(3));

            var tc = modules.Module[2];
            Assert.Equal("D1000", tc.GetDRallocation(0));
            Assert.Equal(ValterenAnalogModule.Data_Type.CELSIUS, tc.GetDataType(7));
            Assert.Equal(13000, tc.GetMaximumValue(7));
            Assert.Equal(5000, tc.GetThermistorR0Value(1));
            Assert.Equal(3000, tc.GetThermistorBValue(1));
            Assert.False(modules.GetEnabled(3));
        }

        [Fact]
        public void AnstModulesBeyondTheOperandsOfTheInstructionAreDisabled()
        {
            var type = ((int)ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1).ToString();
            var data = new List<string> { type };
            data.AddRange(Channels(3, "0", "0", "0", "4095"));
            data.Add(type);
            data.AddRange(Channels(3, "0", "0", "0", "4095"));

            var modules = new ValterenAnalogModules(new AnstElement(2, data.ToArray()).Element);

            Assert.True(modules.GetEnabled(0));
            Assert.False(modules.GetEnabled(1));
        }
    }
}
