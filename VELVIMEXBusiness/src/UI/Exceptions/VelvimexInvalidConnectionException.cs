/*
 * Exception that carries only a caller-supplied message, passed unchanged to Exception.
 */
using System;

namespace VELVIMEX.Business.UI.Exceptions
{
    public class VelvimexInvalidConnectionException : Exception
    {
        public VelvimexInvalidConnectionException(string Message)
            : base(Message)
        {

        }        
    }
}
