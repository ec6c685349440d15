namespace Zalnodor.Utility
{
    /// <summary>
    /// A function taking a TArg and returning a TResult.
    /// </summary>
    public delegate TResult FunctionDelegate<TResult, TArg>(TArg arg);
}
