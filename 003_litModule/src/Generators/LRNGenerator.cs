/*
 * Builds a local reference number by drawing the next value of a named database sequence and
 * joining it with an EORI and the year. The sequence generator and its lock are static, so all
 * instances share one generator until it is closed. GenerateLRN draws a value and hooks the
 * session's commit, rollback and failed-commit events. A commit accepts the drawn value, while a
 * rollback or failed commit clears the number. Each of these paths then closes the generator and
 * unhooks the events, so the next call creates a new generator.
 */
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using System;
using System.Collections.Generic;

namespace lit.Module.Generators
{
    internal class LRNGenerator
    {
        static object syncRoot = new Object();
        private string LRN = "";
        /// <summary>
        /// Shared by all instances and created on first use with only the creating instance's
        /// sequence name; later instances pass their own name to GetNextSequence on this same
        /// object until CloseSequence sets it back to null.
        /// </summary>
        static SequenceGenerator sequenceGenerator;
        private Session Session;
        private string EORI;
        /// <summary>
        /// The constructor always replaces this initial value.
        /// </summary>
        private string sequenceName = "HRAIS2H1H5LRN21";   //Sequence name

        public LRNGenerator(string sequenceName, Session session)
        {
            this.sequenceName = sequenceName;
            Session = session;
        }

        /// <summary>
        /// No value is drawn when the session is a nested unit of work, has no data layer, or its
        /// object layer is not a SimpleObjectLayer; the current LRN, empty at first, is then
        /// returned.
        /// </summary>
        public string GenerateLRN(string EORI)
        {
            try
            {
                if (!(Session is NestedUnitOfWork))
                {
                    if (Session.DataLayer != null && Session.ObjectLayer is SimpleObjectLayer)
                    {
                        this.EORI = EORI;
                        GenerateSequence();
                    }
                }
                return LRN;
            }
            catch (Exception e)
            {
                // On any failure the error is logged, the shared generator is closed and the
                // events are unhooked, and the exception is rethrown.
                Tracing.Tracer.LogError(string.Format("GenerateLRN {0}", e));
                CloseSequence();
                throw;
            }
        }

        void CloseSequence()
        {
            lock (syncRoot)
            {
                UnSubscribeFromEvents();
                if (sequenceGenerator != null)
                {
                    sequenceGenerator.Close();
                    sequenceGenerator = null;
                }
            }
        }

        void UnSubscribeFromEvents()
        {
            if (!(Session is NestedUnitOfWork))
            {
                Session.AfterCommitTransaction -= Session_AfterCommitTransaction;
                Session.AfterRollbackTransaction -= Session_AfterRollBack;
                Session.FailedCommitTransaction -= Session_FailedCommitTransaction;
            }
        }

        void GenerateSequence()
        {
            // The lock covers creation, subscription and the draw, so two threads cannot both
            // create the shared generator or draw at once.
            lock (syncRoot)
            {
                Dictionary<string, bool> sequencesToGenerate = new Dictionary<string, bool> { { sequenceName, true } };
                if (sequenceGenerator == null)
                {
                    sequenceGenerator = new SequenceGenerator(sequencesToGenerate);
                }
                SubscribeToEvents();
                string sequenceToGenerate = GetSequenceName();
                OnSequenceGenerated(sequenceGenerator.GetNextSequence(sequenceToGenerate));
            }
        }

        void OnSequenceGenerated(long nextSequence)
        {
            // Drops the first two characters of the trimmed EORI, adds the last two digits of the
            // current year and pads the sequence to nine digits: EORI 'HR12345678901' with
            // sequence 42 gives '12345678901', then the two year digits, then '000000042'. The
            // trimmed EORI needs at least two characters.
            LRN = EORI.Trim().Substring(2) + DateTime.Now.Year.ToString().Substring(2, 2) + (nextSequence).ToString().PadLeft(9, '0');
        }

        string GetSequenceName()
        {
            return sequenceName;
        }

        void SubscribeToEvents()
        {
            if (!(Session is NestedUnitOfWork))
            {
                Session.AfterCommitTransaction += Session_AfterCommitTransaction;
                Session.AfterRollbackTransaction += Session_AfterRollBack;
                Session.FailedCommitTransaction += Session_FailedCommitTransaction;
            }
        }

        void Session_AfterCommitTransaction(object sender, SessionManipulationEventArgs e)
        {
            AcceptSequence();
        }

        void Session_AfterRollBack(object sender, SessionManipulationEventArgs e)
        {
            // The number is cleared because the drawn value is not accepted after a rollback.
            LRN = "";
            CloseSequence();
        }

        void Session_FailedCommitTransaction(object sender, SessionOperationFailEventArgs e)
        {
            LRN = "";
            CloseSequence();
        }

        void AcceptSequence()
        {
            // CloseSequence takes the same lock again, which is allowed because a Monitor lock can
            // be re-entered by the thread that holds it.
            lock (syncRoot)
            {
                if (sequenceGenerator != null)
                {
                    try
                    {
                        sequenceGenerator.Accept();
                    }
                    finally
                    {
                        CloseSequence();
                    }
                }
            }
        }
    }
}
