/*
 * Contract for handlers that report an exception and can subscribe to an application domain's
 * unhandled exceptions.
 */
using System;

namespace TELTANOR.Components.ExceptionHandling.Common
{
    public interface IExceptionHandler
    {
        void HandleException(Exception exception);
        void AttachToApplication();
        void AttachToApplication(AppDomain appDomain);
    }
}
