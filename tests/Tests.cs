/*
 * Two xUnit facts. The first mutates a returned command array, then checks that later calls still
 * list the commands sorted. The second runs Example.Program.Main twice with console output
 * captured and checks what the service and client print.
 */
using System;
using System.IO;
using r2ExternalActivationInterface.Utils;
using Xunit;

namespace Tests {
    public class Tests {
        [Fact]
        public void ListsActionsSortedAndHandsOutACopy() {
            // Overwriting element 0 must not reach later calls; the asserts below pass only if
            // each call hands out a fresh array.
            AvailableActions.GetAvailableCommandsAsArray()[0] = "Changed";
            Assert.Equal("CreateOrder,PatientSearch,Ping", AvailableActions.GetAvailableCommands());
            Assert.Equal(new[] {"CreateOrder", "PatientSearch", "Ping"}, AvailableActions.GetAvailableCommandsAsArray());
        }

        [Fact]
        public void RequestArrivesAndUnknownActionFaults() {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            // Both host and client run in this process, so the service's writes land in this
            // buffer too.
            Console.SetOut(output);
            Example.Program.Main(new[] {"http://127.0.0.1:8734/", "PatientSearch", "PatientId=17", "Modality=CT"});
            Example.Program.Main(new[] {"http://127.0.0.1:8734/", "Delete"});
            Console.SetOut(console);
            // The second run prints no service output, since the unknown action faults before any
            // write.
            Assert.Contains("PatientSearch from user\nPatientId=17\nModality=CT\nFault 1: Unknown action Delete", output.ToString());
        }
    }
}
