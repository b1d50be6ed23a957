/*
 * Holds one static flag, quitWithoutSaving, shared process-wide, starting false.
 */
namespace TicketNumerator
{
    public class isClosing
    {
        public static bool quitWithoutSaving = false;

    }
}
