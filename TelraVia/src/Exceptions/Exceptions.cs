using System;

namespace TelraVia.Exceptions
{
    /// <summary>
    /// MissingRequiredValueException, for checking not to save a empty value in instance variables in repository
    /// </summary>
    public class VelvimexMissingRequiredValueException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VelvimexMissingRequiredValueException"/> class.
        /// </summary>
        /// <param name="Message">The message.</param>
        public VelvimexMissingRequiredValueException(string Message) : base(Message) { }
    }

    /// <summary>
    /// RepositoryNotInitializedException, for checking not to save a empty repository instance variables in repository
    /// </summary>
    public class VelvimexRepositoryNotInitializedException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VelvimexRepositoryNotInitializedException"/> class.
        /// </summary>
        /// <param name="Message">The message.</param>
        public VelvimexRepositoryNotInitializedException(string Message) : base(Message) { }
    }

    /// <summary>
    /// RepositorySessionMismatchException, for checking not to save a empty repository session instance variables in repository
    /// </summary>
    public class VelvimexRepositorySessionMismatchException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VelvimexRepositorySessionMismatchException"/> class.
        /// </summary>
        /// <param name="Message">The message.</param>
        public VelvimexRepositorySessionMismatchException(string Message) : base(Message) { }
    }
    /// <summary>
    /// PrerequisiteOperationNotPerformedException, for checking not to save a empty variables in repository
    /// </summary>
    public class VelvimexPrerequisiteOperationNotPerformedException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VelvimexPrerequisiteOperationNotPerformedException"/> class.
        /// </summary>
        ///  <param name="Message">The message.</param>
        public VelvimexPrerequisiteOperationNotPerformedException(string Message) : base(Message) { }
    }

    public class VelvimexUserStatColumnExistsException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VelvimexUserStatColumnExistsException"/> class.
        /// </summary>
        ///  <param name="Message">The message.</param>
        public VelvimexUserStatColumnExistsException(string Message) : base(Message) { }
    }
    public class VelvimexRepositoryConnectionStringNotSetException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VelvimexRepositoryConnectionStringNotSetException"/> class.
        /// </summary>
        ///  <param name="Message">The message.</param>
        public VelvimexRepositoryConnectionStringNotSetException(string Message) : base(Message) { }
    }
}
