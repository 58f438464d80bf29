namespace Renlaza.Application.Services.Entities.USDK
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Collects the field/value pairs of a self-service response in the order they are added.
    /// </summary>
    public class ResponseDataContainer
    {
        private readonly List<ResponseData> responses = new List<ResponseData>();

        /// <summary>
        /// Adds the value of a field to the response.
        /// </summary>
        /// <param name="field">Field name</param>
        /// <param name="value">Field value</param>
        public void AddResponse(string field, string value)
        {
            this.responses.Add(new ResponseData { Field = field, Value = value });
        }

        /// <summary>
        /// Gives the pairs added so far, in order, and empties the container.
        /// </summary>
        /// <returns>The response pairs</returns>
        public List<ResponseData> Flush()
        {
            var result = new List<ResponseData>(this.responses);
            this.responses.Clear();
            return result;
        }
    }
}
