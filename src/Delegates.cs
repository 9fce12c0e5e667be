/// <summary>
/// Delegate types whose last parameter is a params array, so formula functions can take any number
/// of arguments.
/// </summary>
internal delegate TResult DynamicFunc<T1, T2, TResult>(T1 arg1, params T2[] arg2);

internal delegate TResult ParamsFunc<T1, TResult>(params T1[] arg);
