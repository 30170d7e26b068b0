/*
 * Handles a web response whose body is expected to hold JSON. It reads the body as a string,
 * deserializes it to T, and hands the object to a subclass that turns it into a ValidationResult.
 * Each stage runs through OperationWrapper and stops the pipeline on failure, storing an error or
 * warning result from StatusMessageContext. The deserialized object is exposed as ResponseObject
 * only while ValidateWebResponse runs, and the subclass conversion is called inside that window.
 */
using System;
using System.IO;
using Epic.Release.Diagnostics;
using Epic.Release.Threading;

namespace Epic.Release.Validation.Web
{
    public abstract class JsonWebRequestValidationBase<T> : WebRequestValidation
    {
        /// <summary>
        /// Set once. Defaults to JavaScriptSerializerAdapter, and the internal constructor accepts
        /// another IJsonSerializer.
        /// </summary>
        private readonly IJsonSerializer _serializer;
        /// <summary>
        /// Body text from the latest read, which DeserializeResponseObject passes to the
        /// serializer. It keeps its value after ValidateWebResponse returns.
        /// </summary>
        private string _json;
        private ValidationResult _result;

        /// <summary>
        /// Called only after ResponseObject has been set to a non-null value. A thrown exception or
        /// a null return becomes a failure result instead of propagating.
        /// </summary>
        protected internal abstract ValidationResult ConvertResponseObjectToValidationResult();

        protected JsonWebRequestValidationBase(IWebRequestValidationConfiguration configuration) : this(configuration, GetDefaultSerializer())
        {}

        private static IJsonSerializer GetDefaultSerializer()
        {
            return new JavaScriptSerializerAdapter();
        }

        internal JsonWebRequestValidationBase(IWebRequestValidationConfiguration configuration, IJsonSerializer serializer) : base(configuration)
        {
            if (serializer == null)
            {
                throw new ArgumentNullException("serializer");
            }

            _serializer     = serializer;
        }

        /// <summary>
        /// Set by DeserializeResponse and reset to default at the end of every ValidateWebResponse
        /// call, so it is only meaningful during conversion.
        /// </summary>
        protected internal virtual T ResponseObject { get; private set; }

        protected internal override ValidationResult ValidateWebResponse()
        {
            try
            {
                // Deserialization runs only on a body that was read, and conversion only on a
                // non-null object. Every branch of the three steps assigns _result, so the
                // returned value always comes from this call.
                if (ReadJsonFromResponse() && DeserializeResponse())
                {
                    ConvertResponseToValidationResult();
                }

                return _result;
            }
            finally
            {
                // Cleared in finally, so one response's object is not visible to a later call,
                // even when a step throws.
                ResponseObject = default(T);
            }
        }

        private bool ReadJsonFromResponse()
        {
            OperationResult<string> readJsonFromResponseOperation = OperationWrapper.RunOperation(ReadJsonStringFromResponse);
            if (!readJsonFromResponseOperation.Succeeded)
            {
                StatusMessageContext.LogErrorOrWarning(Knowledgebase.GetJsonWebValReadResultStringError<T>(readJsonFromResponseOperation.ExceptionThrown, this).Message);
                _result = StatusMessageContext.GetErrorOrWarningResult("Unable to read response body from the HTTP request.");
                return false;
            }

            _json = readJsonFromResponseOperation.Result;
            // The whole body is written to debug output, quoted.
            OnDebug("Result string received: \"" + _json + "\"");
            return true;
        }

        private string ReadJsonStringFromResponse()
        {
            // Disposing the reader also disposes the response stream it wraps.
            using (StreamReader responseReader = new StreamReader(Response.GetResponseStream()))
            {
                return responseReader.ReadToEnd();
            }
        }

        private bool DeserializeResponse()
        {
            OperationResult<T> deserializationOperation = RunDeserializeResponseObjectOperation();
            if (!deserializationOperation.Succeeded)
            {
                StatusMessageContext.LogErrorOrWarning(Knowledgebase.GetJsonWebValDeserializationError<T>(deserializationOperation.ExceptionThrown, this).Message);

                _result = StatusMessageContext.GetErrorOrWarningResult("An error occurred when deserializing the response object.");
                return false;
            }

            // For a value type T the result can never equal null, so this check only filters
            // reference types.
            if (deserializationOperation.Result == null)
            {
                StatusMessageContext.LogErrorOrWarning(Knowledgebase.GetJsonWebValDeserializationFailed<T>(this).Message);
                _result = StatusMessageContext.GetErrorOrWarningResult(
                    "The response object could not be deserialized to the expected type.");
                return false;
            }

            ResponseObject = deserializationOperation.Result;
            OnVerbose("Response deserialized to type " + typeof(T).Name + ".");
            return true;
        }

        private OperationResult<T> RunDeserializeResponseObjectOperation()
        {
            return OperationWrapper.RunOperation(DeserializeResponseObject);
        }

        private T DeserializeResponseObject()
        {
            return _serializer.Deserialize<T>(_json);
        }

        private void ConvertResponseToValidationResult()
        {
            OperationResult<ValidationResult> validationResultOperation = RunConvertToResultOperation();
            if (!validationResultOperation.Succeeded)
            {
                StatusMessageContext.LogErrorOrWarning(Knowledgebase.GetJsonWebValConversionError<T>(validationResultOperation.ExceptionThrown, this).Message);
                _result = StatusMessageContext.GetErrorOrWarningResult("The response object could not be converted to a validation result.");
                return;
            }

            // A null conversion result is treated like a failed conversion and gets the same
            // user-facing message, plus an extra debug line.
            if (validationResultOperation.Result == null)
            {
                OnDebug("The validation result conversion should not return null, but did.");
                StatusMessageContext.LogErrorOrWarning(Knowledgebase.GetJsonWebValConversionFailed<T>(this).Message);
                _result = StatusMessageContext.GetErrorOrWarningResult("The response object could not be converted to a validation result.");
                return;
            }

            OnVerbose("Response successfully converted to type ValidationResult.");

            // With TreatRequestFailureAsWarning set, an Error from the subclass becomes a Warning
            // with the same description. Results with any other status pass through unchanged.
            if (Configuration.TreatRequestFailureAsWarning && validationResultOperation.Result.Status == ValidationStatus.Error)
            {
                OnVerbose("The JSON result indicates an Error state. It is being downgraded to Warning by validation configuration.");
                _result = new ValidationResult(ValidationStatus.Warning, validationResultOperation.Result.Description);
                return;
            }

            _result = validationResultOperation.Result;
        }

        private OperationResult<ValidationResult> RunConvertToResultOperation()
        {
            return OperationWrapper.RunOperation(ConvertResponseObjectToValidationResult);
        }
    }
}
