/*
 * Stands in for the Windows API (kernel32.dll) on non-Windows: SetThreadExecutionState, the one
 * kernel32 function this program P/Invokes. It keeps the requested state and, like Windows,
 * returns the state before the call; a state without ES_CONTINUOUS only applies once and is not
 * kept. Staying awake in full screen is done by the screen saver switch in user32.c.
 * Built by the csproj as libkernel32.so; the exe's .config maps kernel32.dll to it.
 */
#define ES_CONTINUOUS 0x80000000u

static unsigned int execution_state = ES_CONTINUOUS;

unsigned int SetThreadExecutionState(unsigned int esFlags)
{
    unsigned int previous = execution_state;
    if (esFlags & ES_CONTINUOUS)
        execution_state = esFlags;
    return previous;
}
