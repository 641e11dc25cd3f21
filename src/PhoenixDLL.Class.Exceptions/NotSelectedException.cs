namespace PhoenixDLL.Class.Exceptions
{
    using System;

    /// <summary>
    ///     Raised when a job needs a selected record and none is.
    /// </summary>
    public class NotSelectedException : Exception
    {
        public NotSelectedException( string message )
            : base( message )
        {
        }
    }
}
