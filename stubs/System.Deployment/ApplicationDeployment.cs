// Stand-in for System.Deployment.Application (ClickOnce), which Mono does not ship. A program run
// here is never a ClickOnce deployment, so CurrentDeployment throws as it does for such a program.
using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application identity is not set."); }
        }

        public Version CurrentVersion { get; private set; }
    }

    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string pMessage) : base(pMessage) { }
    }
}
