using System;

namespace Dundas.Extensions.WaferChartType
{
    /// <summary>
    /// WaferChartTypeException extends from ApplicationException class
    /// </summary>
    [Serializable()]
    public class WaferChartTypeException : ApplicationException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WaferChartTypeException"/> class.
        /// </summary>
        public WaferChartTypeException() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WaferChartTypeException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public WaferChartTypeException(string message):
            base (message)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WaferChartTypeException"/> class.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="inner">Inner excention.</param>
        public WaferChartTypeException(string message, Exception inner)
            : base (message, inner) {}
    }
}
