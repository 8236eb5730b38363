/*
 * Exception thrown by CardValidationResponse when a parsed answer is rejected.
 */
using System;
using CommonUtilities.SmartCard;

namespace IxmeTia.Interfaces.Edenred.Classes
{
    public class EdenredCardValidationException : Exception
    {
        public EdenredCardValidationException(string message) : base(message) {}
    }
}
