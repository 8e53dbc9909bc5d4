using System;
using HID;
using MD5CryptoLibrary;

// Usage: dotnet run --project example -- <key> <text>
var crypto = new MD5Crypto(args[0]);
var encrypted = crypto.Encrypt(args[1]);
Console.WriteLine(encrypted);
Console.WriteLine(crypto.Decrypt(encrypted));
Console.WriteLine(HelperFunctions.SerializeToJson(new { Text = args[1], Number = 42, Flag = true, Note = (string)null }));
