/*
 * Keeps a fixed list of action names, sorted once by the static constructor, so both getters give
 * alphabetical order, for example "CreateOrder,PatientSearch,Ping".
 */
using System;

namespace r2ExternalActivationInterface.Utils {
    public class AvailableActions {

        private static readonly string[] AvailableCommands =
            {"PatientSearch", "CreateOrder", "Ping"};

        static AvailableActions() {
            Array.Sort(AvailableCommands);
        }

        public static string GetAvailableCommands() {
            return string.Join(",", AvailableCommands);
        }
        public static string[] GetAvailableCommandsAsArray() {
            // Returns a copy, so callers cannot reorder the shared sorted array.
            return (string[]) AvailableCommands.Clone();
        }
    }
}
