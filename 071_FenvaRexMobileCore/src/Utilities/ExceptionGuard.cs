using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Anotar.NLog;
using FenvaRex.Mobile.Core.ExceptionHandlers.Attributes;
using FenvaRex.Mobile.Core.ExceptionHandlers.Base;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using MvvmCross;

namespace FenvaRex.Mobile.Core.Utilities
{
    public class ExceptionGuard : IExceptionGuard
    {
        private static readonly Lazy<(Type HandlerType, ExceptionHandlerForAttribute Attribute)[]> DeclaredHandlers = new(FindDeclaredHandlers);

        private static readonly ConcurrentDictionary<Type, (Type HandlerType, int Priority)[]> HandlerTypesBySource = new();

        private readonly ConcurrentDictionary<Type, object> _contexts = new();
        private readonly ConcurrentDictionary<Type, IExceptionHandler> _handlers = new();
        private object _context;

        public void SetContextFor<THandler>(object context) => _contexts[typeof(THandler)] = context;

        public void SetContext(object context) => _context = context;

        public async Task Guard(object source, Func<Task> action, Func<Task> onFinally, ActionSource? failedActionSource)
        {
            try
            {
                await action();
            }
            catch (Exception exception)
            {
                await HandleException(source, exception, failedActionSource ?? default);
            }
            finally
            {
                if (onFinally is not null)
                {
                    await onFinally();
                }
            }
        }

        public async Task HandleException(object source, Exception exception, ActionSource failedActionSource)
        {
            var handled = false;

            foreach (var (handlerType, _) in HandlersFor(source?.GetType()))
            {
                var handler = GetHandler(handlerType);
                if (handler is null || !handler.ExceptionType.IsInstanceOfType(exception))
                {
                    continue;
                }

                try
                {
                    handled = true;
                    if (await handler.TryHandle(exception, failedActionSource))
                    {
                        break;
                    }
                }
                catch (Exception handlerException)
                {
                    LogTo.ErrorException($"Exception handler {handlerType.Name} failed", handlerException);
                }
            }

            if (handled)
            {
                return;
            }

            if (exception is OperationCanceledException)
            {
                LogTo.Debug($"{source?.GetType().Name} was cancelled");
            }
            else
            {
                LogTo.ErrorException($"Unhandled exception in {source?.GetType().Name}", exception);
            }
        }

        private IExceptionHandler GetHandler(Type handlerType)
        {
            var handler = _handlers.GetOrAdd(handlerType, type => Mvx.IoCProvider.IoCConstruct(type) as IExceptionHandler);

            if (handler is IContextExceptionHandler contextHandler)
            {
                var context = _contexts.FirstOrDefault(pair => pair.Key.IsInstanceOfType(handler)).Value ?? _context;
                if (context is not null)
                {
                    contextHandler.SetContext(context);
                }
            }

            return handler;
        }

        private static (Type HandlerType, int Priority)[] HandlersFor(Type sourceType)
        {
            if (sourceType is null)
            {
                return Array.Empty<(Type, int)>();
            }

            return HandlerTypesBySource.GetOrAdd(sourceType, type =>
            {
                var declared = DeclaredHandlers.Value
                    .Where(entry => entry.Attribute.HandledTypes.Any(handled => handled.IsAssignableFrom(type)))
                    .Select(entry => (entry.HandlerType, entry.Attribute.Priority));

                var named = type.GetCustomAttributes<HandledByAttribute>(true)
                    .SelectMany(attribute => attribute.HandlerTypes)
                    .Select(handlerType => (handlerType, ExceptionHandlerForAttribute.DefaultPriority));

                return declared.Concat(named)
                    .GroupBy(entry => entry.Item1)
                    .Select(group => (group.Key, group.Min(entry => entry.Item2)))
                    .OrderBy(entry => entry.Item2)
                    .ThenByDescending(entry => ExceptionDepth(entry.Key))
                    .ToArray();
            });
        }

        private static int ExceptionDepth(Type handlerType)
        {
            var depth = 0;
            for (var type = ExceptionTypeOf(handlerType); type is not null; type = type.BaseType)
            {
                depth++;
            }

            return depth;
        }

        private static Type ExceptionTypeOf(Type handlerType)
        {
            for (var type = handlerType; type is not null; type = type.BaseType)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ExceptionHandler<>))
                {
                    return type.GetGenericArguments()[0];
                }
            }

            return null;
        }

        private static (Type HandlerType, ExceptionHandlerForAttribute Attribute)[] FindDeclaredHandlers()
        {
            Type[] types;
            try
            {
                types = typeof(ExceptionGuard).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                types = exception.Types.Where(type => type is not null).ToArray();
            }

            return types
                .Where(type => !type.IsAbstract && typeof(IExceptionHandler).IsAssignableFrom(type))
                .SelectMany(type => type.GetCustomAttributes<ExceptionHandlerForAttribute>(false).Select(attribute => (type, attribute)))
                .ToArray();
        }
    }
}
