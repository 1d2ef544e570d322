// Stand-in for System.Deployment.Application (ClickOnce), which Mono ships empty. The agent is
// never deployed by ClickOnce here, so it is never network-deployed: IsNetworkDeployed is false
// and CurrentDeployment throws, as it does for a program not deployed by ClickOnce, so the
// agent's own fallbacks run (version "DESCONOCIDO", no update check).
using System;

namespace System.Deployment.Application
{
    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message) : base(message)
        {
        }
    }

    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application identity is not set."); }
        }

        // Reached only through CurrentDeployment, which never returns an instance here.
        public Version CurrentVersion
        {
            get { throw new InvalidDeploymentException("Application identity is not set."); }
        }

        public bool CheckForUpdate()
        {
            throw new InvalidDeploymentException("Application identity is not set.");
        }

        public bool Update()
        {
            throw new InvalidDeploymentException("Application identity is not set.");
        }
    }
}
