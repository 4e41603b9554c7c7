/*
 * Builds a resolver over two fixed-code providers, prints each registered provider's class name,
 * then prints whether the second argument passes the provider named by the first.
 */
#:project ../src/Security.csproj

using System;
using GALREVAN.Identity._2FA;
using GALREVAN.Identity.DB.Entities;

var resolver = new TwoFactorAuthenticationResolver(new ITwoFactorAuthenticationProvider[] { new SmsProvider(), new EmailProvider() });
foreach (var provider in resolver.GetAvailable2FAProviders())
{
    Console.WriteLine(provider.GetType().Name);
}
// An unknown provider name makes this lookup throw instead of printing false.
Console.WriteLine(resolver.Get2FAProvider(args[0]).IsValid(new IdmUser(), args[1]));

public class SmsProvider : ITwoFactorAuthenticationProvider
{
    public bool IsValid(IdmUser user, string otp) => otp == "123456";
}

public class EmailProvider : ITwoFactorAuthenticationProvider
{
    public bool IsValid(IdmUser user, string otp) => otp == "654321";
}
