/*
 * Middleware that wraps the rest of the request pipeline. It turns any exception thrown downstream
 * into a logged JSON response with status 500, built from ErrorDetails. It only catches exceptions
 * from components registered after it.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace MinoLor.Account.Api.Error
{
    public class ExceptionMiddleware
    {
        private readonly RequestDelegate _next;
        private readonly ILogger<ExceptionMiddleware> _logger;

        public ExceptionMiddleware(RequestDelegate next, ILogger<ExceptionMiddleware> logger)
        {
            _next = next;
            _logger = logger;
        }

        public async Task InvokeAsync(HttpContext httpContext)
        {
            try
            {
                // Control passes to the next component. Exceptions thrown anywhere later in the
                // pipeline land in the catch below.
                await _next(httpContext);
            }
            catch (Exception ex)
            {
                await HandleExceptionAsync(httpContext, ex);
            } 
        }

        private Task HandleExceptionAsync(HttpContext context, Exception exception)
        {
            _logger.LogError(exception, "Unhandled exception");
            // Content type and status are set before the body is written. The body is the
            // camelCase JSON produced by ErrorDetails.ToString.
            context.Response.ContentType = "application/json";
            context.Response.StatusCode = StatusCodes.Status500InternalServerError;
            return context.Response.WriteAsync(new ErrorDetails()
            {
                StatusCode = context.Response.StatusCode,
                // Only the messages the controllers raise themselves (a plain Exception) reach the
                // client; any other may carry database or schema details.
                Message = exception.GetType() == typeof(Exception) ? exception.Message : "Internal Server Error"
            }.ToString());
        }
    }
}
