/*
 * Builds a user that stores a PBKDF2-SHA256 hash of the password and a new random 16-byte salt,
 * not the password itself.
 */
using System.Security.Cryptography;

namespace Ralrotix.Domain.Identity;

public class User
{
    public string UserName { get; init; } = "";
    public byte[] PasswordHash { get; init; } = [];
    public byte[] Salt { get; init; } = [];

    public static User Create(string userName, string password)
    {
        var salt = RandomNumberGenerator.GetBytes(16);
        // To check a password later, the same salt, 100,000 iterations, SHA256 and 32-byte length
        // must be used again.
        var hash = Rfc2898DeriveBytes.Pbkdf2(password, salt, 100_000, HashAlgorithmName.SHA256, 32);
        return new User { UserName = userName, PasswordHash = hash, Salt = salt };
    }
}
