/*
 * Names the base error stack in this namespace without adding members.
 */
using GeneralErrorHandler;

namespace FinansijskiIzvestaji.Logika
{
    public class OperationErrorStack:GeneralErrorHandler.OperationErrorStack
    {
        public OperationErrorStack():base()
        {

        }
    }
}
