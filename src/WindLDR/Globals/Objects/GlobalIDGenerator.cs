/*
 * Issues sequential IDs from one static counter; after Reset, reads of NextID yield 0, 1, 2.
 */
namespace WindLDR.Globals.Objects {
    public static class GlobalIDGenerator {
        private static uint _currentID;

        public static uint NextID { get { return _currentID++; } }

        public static void Reset() {
            _currentID = 0;
        }
    }
}
