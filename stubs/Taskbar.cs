// Stand-in for Microsoft.WindowsAPICodePack.Taskbar: the Windows taskbar does not run here, so the
// progress state has nowhere to be shown.
namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public enum TaskbarProgressBarState { NoProgress = 0, Indeterminate = 1, Normal = 2, Error = 4, Paused = 8 }

    public class TaskbarManager
    {
        public static TaskbarManager Instance { get; } = new TaskbarManager();

        public void SetProgressState(TaskbarProgressBarState state) { }
    }
}
