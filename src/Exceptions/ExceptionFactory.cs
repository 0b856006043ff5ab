namespace Spracheditor.Exceptions
{
    /// <summary>
    /// Builds the standard exceptions the program throws, each with the given message.
    /// </summary>
    static class ExceptionFactory
    {
        public static System.IO.InvalidDataException InvalidDataException(string message)
        {
            return new System.IO.InvalidDataException(message);
        }

        public static System.OverflowException OverflowException(string message)
        {
            return new System.OverflowException(message);
        }

        public static System.IO.FileNotFoundException FileNotFoundException(string message)
        {
            return new System.IO.FileNotFoundException(message);
        }

        public static System.ArgumentNullException ArgumentNullException(string message)
        {
            return new System.ArgumentNullException(message, (System.Exception)null);
        }

        public static System.IO.DirectoryNotFoundException DirectoryNotFoundException(string message)
        {
            return new System.IO.DirectoryNotFoundException(message);
        }

        public static System.IndexOutOfRangeException IndexOutOfRangeException(string message)
        {
            return new System.IndexOutOfRangeException(message);
        }
    }
}
