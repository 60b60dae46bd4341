// The plain stand-in for the CM back-end Web API, which cannot be had here. It answers only from
// what it was sent: replies set for a route, records kept per collection, the echo of other
// writes, and a log of every request. It has no rules of the back end's own.
using System.Text.Json.Nodes;

// Every request runs through one handler that reads the body, works out the answer under a single
// lock guarding the set replies, the per-collection records and the request log, and sends it as a
// data-and-message object, or as the set raw body when a reply gives one; the _stub routes
// themselves are not logged.
CmApiStub.Build(args).Run();

public static class CmApiStub
{
    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.CreateBuilder(args).Build();
        var gate = new object();
        var replies = new Dictionary<string, JsonObject>();
        var records = new Dictionary<string, SortedDictionary<int, JsonObject>>(StringComparer.OrdinalIgnoreCase);
        var requests = new JsonArray();

        app.Run(async context =>
        {
            var request = context.Request;
            var path = request.Path.Value!.TrimStart('/');
            var route = path + request.QueryString.Value;
            var text = await new StreamReader(request.Body).ReadToEndAsync();
            var body = string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text);
            int status;
            JsonNode data;
            string message = null, raw = null;
            lock (gate)
            {
                (status, data, message) = Answer();
            }
            context.Response.StatusCode = status;
            if (raw != null)
            {
                await context.Response.WriteAsync(raw);
                return;
            }
            await context.Response.WriteAsJsonAsync(new JsonObject { ["data"] = data, ["message"] = message });

            (int, JsonNode, string) Answer()
            {
                if (path == "_stub/replies" && request.Method == "POST")
                {
                    var reply = body!.AsObject();
                    replies[reply["method"]!.GetValue<string>().ToUpperInvariant() + " " + reply["route"]!.GetValue<string>()] = reply;
                    return (200, true, null);
                }
                if (path == "_stub/requests")
                {
                    return (200, requests.DeepClone(), null);
                }
                if (path == "_stub" && request.Method == "DELETE")
                {
                    replies.Clear();
                    records.Clear();
                    requests.Clear();
                    return (200, true, null);
                }
                var headers = new JsonObject();
                foreach (var header in request.Headers)
                {
                    headers[header.Key] = header.Value.ToString();
                }
                requests.Add(new JsonObject { ["method"] = request.Method, ["route"] = route, ["headers"] = headers, ["body"] = body?.DeepClone() });

                if (replies.TryGetValue(request.Method + " " + route, out var set))
                {
                    raw = (string)set["body"];
                    return ((int?)set["status"] ?? 200, set["data"]?.DeepClone(), (string)set["message"]);
                }
                var segments = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
                if (segments.Length > 0)
                {
                    if (!records.TryGetValue(segments[0], out var collection))
                    {
                        collection = records[segments[0]] = new SortedDictionary<int, JsonObject>();
                    }
                    if (segments.Length == 1 && request.Method == "POST" && body is JsonObject posted)
                    {
                        var id = (int?)posted["id"] ?? 0;
                        if (id == 0)
                        {
                            id = collection.Count == 0 ? 1 : collection.Keys.Max() + 1;
                        }
                        posted["id"] = id;
                        collection[id] = posted;
                        return (200, posted.DeepClone(), null);
                    }
                    if (segments.Length == 1 && request.Method == "GET")
                    {
                        return (200, new JsonArray(collection.Values.Select(record => record.DeepClone()).ToArray()), null);
                    }
                    if (segments.Length == 2 && int.TryParse(segments[1], out var key) && request.Method != "POST")
                    {
                        if (!collection.ContainsKey(key))
                        {
                            return (404, null, $"No record {segments[0]}/{key}");
                        }
                        if (request.Method == "GET")
                        {
                            return (200, collection[key].DeepClone(), null);
                        }
                        if (request.Method == "PUT" && body is JsonObject replacement)
                        {
                            replacement["id"] = key;
                            collection[key] = replacement;
                            return (200, true, null);
                        }
                        if (request.Method == "DELETE")
                        {
                            collection.Remove(key);
                            return (200, true, null);
                        }
                    }
                }
                if (request.Method is "POST" or "PUT")
                {
                    return (200, body?.DeepClone() ?? true, null);
                }
                return (404, null, $"No reply set for {request.Method} {route}");
            }
        });
        return app;
    }
}
