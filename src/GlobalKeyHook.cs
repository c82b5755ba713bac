namespace handBoard7
{
    /// <summary>
    /// The program's keyboard hooks. The program registers none, so ReleaseAll has nothing to
    /// release and is safe to call at any time.
    /// </summary>
    public class GlobalKeyHook
    {
        public static GlobalKeyHook Instance { get; } = new GlobalKeyHook();

        private GlobalKeyHook() { }

        public void ReleaseAll() { }
    }
}
