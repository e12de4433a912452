using System.ServiceProcess;

namespace EPPkrn
{
    static class Program
    {
        // The service's start: mono-service (or the Windows service manager) runs this.
        static void Main()
        {
            ServiceBase.Run(new EPPkrn());
        }
    }
}
