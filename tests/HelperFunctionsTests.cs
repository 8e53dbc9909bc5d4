/*
 * Checks that SerializeToJson keeps property order, single-quotes names and strings, and writes
 * numbers, booleans and null unquoted.
 */
using HID;
using Xunit;

namespace Tests
{
    public class HelperFunctionsTests
    {
        [Fact]
        public void SerializeToJsonQuotesStringsAndWritesNullAsNull()
        {
            var json = HelperFunctions.SerializeToJson(new { Name = "Ann", Age = 3, Admin = true, Note = (string)null });
            Assert.Equal("{'Name':'Ann','Age':3,'Admin':true,'Note':null}", json);
        }
    }
}
