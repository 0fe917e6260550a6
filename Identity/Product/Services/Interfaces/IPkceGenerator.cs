namespace Identity.Product.Services.Interfaces
{
    /// <summary>
    /// Keeps the latest verifier in CurrentCodeVerifier; the controller reads it back when the code arrives.
    /// </summary>
    public interface IPkceGenerator
    {
        string GetCodeVerifier();
        string GetCodeChallenge(string codeVerifier);
        string CurrentCodeVerifier { get; }
    }
}
