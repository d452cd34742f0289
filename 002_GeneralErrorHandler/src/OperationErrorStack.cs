namespace GeneralErrorHandler
{
    using System;
    using System.Reflection;

    public class OperationErrorStack
    {
        private static string _errorDescription;
        private static string _exceptionDescription;
        /// <summary>
        /// Gets or ste the error description.
        /// </summary>
        public static string errorDescription
        {
            get { return _errorDescription; }
            set { _errorDescription = value; }
        }
        /// <summary>
        /// Gets or sets the exception description.
        /// </summary>
        public static string exceptionDescription
        {
            get { return _exceptionDescription; }
            set { _exceptionDescription = value; }
        }
        public static void AddError(string error)
        {
            // Appending to a null field treats it as empty, so this works before Reset. All
            // callers share the one static text.
            errorDescription += error + "\n\n";
        }
        public static void AddException(string method, Exception exception)
        {
            // Source and StackTrace are null on an exception that was never thrown, so they are
            // concatenated directly and appear as empty text.
            exceptionDescription += "\nMetoda: " + method + " - " + exception.GetType().ToString() +
                                        "\n Exception message:" + exception.Message.ToString() +
                                        "\n Exception source:" + exception.Source +
                                        "\n Exception StackTrace:" + exception.StackTrace +
                                        "\n Exception BaseException:" + exception.GetBaseException().ToString() +
                                        "\n\n";
        }
        public static void Reset()
        {
            // Empty strings, not null, so later reads return text.
            errorDescription = "";
            exceptionDescription = "";
        }


		public static int? GetErrorCode(Exception ex) 
		{   
			Type type = ex.GetType();
			PropertyInfo propertyInfo = type.GetProperty("ErrorCode");
			// Only a public ErrorCode property is found; GetValue throws if it is an indexer, and
			// the cast throws if its value is not an int or null. Without such a property the
			// result is null.
			return (propertyInfo == null)? null: (int?)propertyInfo.GetValue(ex, null);
		}
    }
}
