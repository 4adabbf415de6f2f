/*
 * Every method returns true without reading its arguments, so any caller receives true whatever
 * listener or assembly name it passes.
 */
namespace Elsanex
{
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;

    public class clsOneInstanceIsRunning
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool chekAlreadyInRun(TcpListener server, string AssemblyName)
        {
            // Null arguments still yield true, since neither parameter is read.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AlreadyInRunAssemblyName(string AssemblyName)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AlreadyInRunSocket(TcpListener server)
        {
            return true;
        }
    }
}
