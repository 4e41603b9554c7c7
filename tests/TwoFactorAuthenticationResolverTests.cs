/*
 * Checks the resolver with two stub providers that accept fixed codes. Listing returns them in
 * registration order. Lookup accepts either a class's full name or its short name. An unknown
 * name, or an empty registration, throws an Exception whose message names the requested provider.
 */
using System;
using System.Linq;
using GALREVAN.Identity._2FA;
using GALREVAN.Identity.DB.Entities;
using Xunit;

namespace GALREVAN.Identity.Tests
{
    public class SmsProvider : ITwoFactorAuthenticationProvider
    {
        public bool IsValid(IdmUser user, string otp) => otp == "111";
    }

    public class EmailProvider : ITwoFactorAuthenticationProvider
    {
        public bool IsValid(IdmUser user, string otp) => otp == "222";
    }

    public class TwoFactorAuthenticationResolverTests
    {
        private readonly ITwoFactorAuthenticationProvider[] _providers = { new SmsProvider(), new EmailProvider() };

        [Fact]
        public void ListsProvidersInRegistrationOrder()
        {
            Assert.Equal(_providers, new TwoFactorAuthenticationResolver(_providers).GetAvailable2FAProviders());
        }

        [Fact]
        public void PicksProviderByClassNameOrANameHoldingIt()
        {
            var resolver = new TwoFactorAuthenticationResolver(_providers);
            // FullName adds the namespace, so a name that merely contains the class name still
            // matches.
            Assert.Same(_providers[1], resolver.Get2FAProvider(typeof(EmailProvider).FullName));
            Assert.True(resolver.Get2FAProvider("EmailProvider").IsValid(new IdmUser(), "222"));
        }

        [Theory]
        [InlineData(2, "TotpProvider")]
        [InlineData(0, "SmsProvider")]
        public void ThrowsForUnknownNameOrNoProviders(int registered, string providerName)
        {
            // With Take(0) nothing is registered, so even a known class name fails.
            var resolver = new TwoFactorAuthenticationResolver(_providers.Take(registered));
            // Assert.Throws passes only for exactly Exception, not for a derived exception type.
            var error = Assert.Throws<Exception>(() => resolver.Get2FAProvider(providerName));
            Assert.Equal($"Cannot find provider {providerName}.", error.Message);
        }
    }
}
