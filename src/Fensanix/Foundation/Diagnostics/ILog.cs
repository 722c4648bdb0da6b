/*
 * Project logger type; it adds nothing to log4net's ILog.
 */
namespace Fensanix.Foundation.Diagnostics
{
    public interface ILog : log4net.ILog
    {
    }
}
