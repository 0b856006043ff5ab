/*
 * Declares an exception type for sound errors that adds only the standard constructors, the
 * protected serialization one among them, each passing its arguments straight to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Spracheditor.Exceptions
{
    [Serializable()]
    public class SoundException : System.Exception 
    { 
        public SoundException() 
        { 
        }

        public SoundException(string message)
            : base(message) 
        { 
        } 

        public SoundException(string message, Exception innerException)
            : base(message, innerException) 
        { 
        } 

        protected SoundException(SerializationInfo info, StreamingContext context)
            : base(info, context) 
        { 
        } 

     } 

}
