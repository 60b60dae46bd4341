/*
 * Wraps a reply's Data payload of type T with a Message text. ApiError reads failed replies as
 * ApiResponse<object> and passes their Message on for the log.
 */
namespace CM.Domain;

public class ApiResponse<T>
{
    public T Data { get; set; }
    public string Message { get; set; }
}
