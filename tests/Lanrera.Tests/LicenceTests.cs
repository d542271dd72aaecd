/*
 * Checks that several library types refuse an unlicensed copy by throwing LicenseException when
 * created or first used.
 */
using System;
using System.ComponentModel;
using Lanrera.Common;
using Lanrera.Common.Windows;
using Lanrera.Reader.Models;
using Xunit;

namespace Lanrera.Tests
{
    /// <summary>
    /// Each licence-checked type is touched by one test: a failed static constructor poisons the
    /// type for the whole run.
    /// </summary>
    public class LicenceTests
    {
        /// <summary>
        /// A check in a static constructor arrives wrapped in TypeInitializationException, while
        /// one in a constructor or method arrives bare; unwrapping lets both pass the same
        /// assertion.
        /// </summary>
        private static void AssertUnlicensed(Action create)
        {
            var error = Record.Exception(create);
            if (error is TypeInitializationException)
                error = error.InnerException;
            Assert.IsType<LicenseException>(error);
        }

        [Fact]
        public void BrandHostRefusesAnUnlicensedCopy()
        {
            AssertUnlicensed(() => new BrandHost());
        }

        [Fact]
        public void SettingsRefuseAnUnlicensedCopy()
        {
            AssertUnlicensed(() => new OperationsSettings());
        }

        [Fact]
        public void BulkCollectionsRefuseAnUnlicensedCopy()
        {
            // The lambda both constructs the collection and calls AddRange, so the exception may
            // come from either step.
            AssertUnlicensed(() => new BulkObservableCollection<string>().AddRange(new[] { "a" }));
            AssertUnlicensed(() => new AsyncObservableCollection<int>());
        }

        [Fact]
        public void StartMenuCommandBuilderChecksItsLicenceFirst()
        {
            AssertUnlicensed(() => new Lanrera.Common.Deployment.StartMenuCommandBuilder(null));
        }
    }
}
