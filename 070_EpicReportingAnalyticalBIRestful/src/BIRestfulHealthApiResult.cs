/*
 * Health check response shape; a Status of zero means success.
 */
namespace Epic.Reporting.Analytical.BIRestfulWebServer.Distributed
{
    class BIRestfulHealthApiResult
    {
        public const int SuccessStatus = 0;

        public int Status { get; set; }
    }
}
