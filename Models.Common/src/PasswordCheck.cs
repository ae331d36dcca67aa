namespace Models.Common
{
    /// <summary>
    /// The kinds of character a password policy asks for. SecurityRepository names them both ways
    /// (ChangePassword: ContainsNumber...; CheckPasswordType: Numbers...), so each pair is one value.
    /// </summary>
    public enum PasswordCheck
    {
        Numbers = 1,
        Chars = 2,
        Symbols = 3,
        ContainsNumber = Numbers,
        ContainsLetter = Chars,
        ContainsSymbolsCharacter = Symbols
    }
}
