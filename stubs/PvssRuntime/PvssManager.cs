// Stand-in: the SCADA runtime's native manager object (dispatch state, exit).
public partial struct PvssManager
{
    public enum eDispatchRunning { Datapoint, RUNNING, STOPPED, STOPPED_ENDOFTEST }
    public static eDispatchRunning s_DispatchRunning;
    public static int s_ExitCode = -1;
    public static void exitManager(int exitCode) { s_ExitCode = exitCode; s_DispatchRunning = eDispatchRunning.STOPPED; }
}
