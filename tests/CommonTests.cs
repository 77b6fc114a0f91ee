/*
 * Checks two shared rules: how SequenceIdGenerator numbers across commit, rollback and nested
 * units of work, and how RuleNatIdFormat accepts or rejects an OIB.
 */
using System;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using lit.Module.Generators;
using lit.Module.Validation;
using Xunit;

namespace lit.Tests
{
    /// <summary>Rules of the shared types that the customs documents rest on.</summary>
    public class CommonTests
    {
        /// <summary>Numbers are drawn as SequenceIdGenerator draws them for a document's session.</summary>
        static long Draw(string sequence, Session session) => new SequenceIdGenerator(sequence, session).GenerateId();

        [Fact]
        public void SequenceNumberIsKeptOnCommitAndGivenBackOnRollback()
        {
            // A unique sequence name, so its count starts at 1 whatever other tests drew.
            string name = "Test" + Guid.NewGuid().ToString("N");
            var first = new UnitOfWork();
            Assert.Equal(1, Draw(name, first));
            first.CommitChanges();

            var rolledBack = new UnitOfWork();
            Assert.Equal(2, Draw(name, rolledBack));
            // The rollback gives 2 back, so the next unit of work draws 2 again.
            rolledBack.RollbackTransaction();

            var next = new UnitOfWork();
            Assert.Equal(2, Draw(name, next));
            // A nested unit of work draws 0 and does not consume a number, so the next commit is
            // followed by 3.
            Assert.Equal(0, Draw(name, next.BeginNestedUnitOfWork()));
            next.CommitChanges();
            Assert.Equal(3, Draw(name, new UnitOfWork()));
        }

        class Person { public string NatId { get; set; } }

        [Fact]
        public void NatIdMustBeAnOibWithItsCheckDigit()
        {
            var rule = new RuleNatIdFormat(new RuleNatIdFormatProperties { TargetPropertyName = "NatId", MessageTemplateNatIdFormatError = "bad OIB" });
            Assert.Equal(ValidationState.Valid, rule.Validate(new Person { NatId = "69435151530" }).State);
            // This differs from the valid value only in its last digit.
            var wrong = rule.Validate(new Person { NatId = "69435151531" });
            Assert.Equal(ValidationState.Invalid, wrong.State);
            Assert.Equal("bad OIB", wrong.ErrorMessage);
            // Ten digits instead of eleven is invalid as well.
            Assert.Equal(ValidationState.Invalid, rule.Validate(new Person { NatId = "6943515153" }).State);
        }
    }
}
