/*
 * Draws the next value of a named database sequence and returns it as a numeric id. The sequence
 * generator and its lock are static, so all instances share one generator until it is closed.
 * GenerateId draws a value and hooks the session's commit, rollback and failed-commit events. A
 * commit accepts the value, while a rollback or failed commit resets Id to 0. Each of these paths
 * then closes the shared generator and unhooks the events, so the next draw creates a new
 * generator.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using System;
using System.Collections.Generic;

namespace lit.Module.Generators
{
    public class SequenceIdGenerator
    {
        static object syncRoot = new Object();
        private long Id;
        /// <summary>
        /// Shared by all instances and created on first use with only the creating instance's
        /// sequence name; other instances pass their own name to GetNextSequence on this same
        /// object.
        /// </summary>
        static SequenceGenerator sequenceGenerator;
        private Session Session;
        /// <summary>
        /// The constructor always replaces this initial value.
        /// </summary>
        private string sequenceName = "HRAIS2H1H5LRN21";   //Sequence name

        public SequenceIdGenerator(string sequenceName, Session session)
        {
            this.sequenceName = sequenceName;
            Session = session;
        }

        /// <summary>
        /// Returns the current Id, 0 at first, without drawing when the session is a nested unit of
        /// work, has no data layer, or its object layer is not a SimpleObjectLayer.
        /// </summary>
        public long GenerateId()
        {
            try
            {
                if (!(Session is NestedUnitOfWork))
                {
                    if (Session.DataLayer != null && Session.ObjectLayer is SimpleObjectLayer)
                    {
                        GenerateSequence();
                    }
                }
                return Id;
            }
            catch
            {
                // Any failure closes the shared generator and unhooks the events before the
                // exception is rethrown; nothing is logged here.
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
                // Handlers from an earlier call are removed first, so one session holds a single
                // set of handlers.
                UnSubscribeFromEvents();
                SubscribeToEvents();
                string sequenceToGenerate = GetSequenceName();
                OnSequenceGenerated(sequenceGenerator.GetNextSequence(sequenceToGenerate));
            }
        }

        void OnSequenceGenerated(long nextSequence)
        {
            // The id is the raw sequence value with no formatting, so 42 stays 42.
            Id = nextSequence;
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
            // Id is reset because the drawn value is not accepted after a rollback.
            Id = 0;
            CloseSequence();
        }

        void Session_FailedCommitTransaction(object sender, SessionOperationFailEventArgs e)
        {
            Id = 0;
            CloseSequence();
        }

        void AcceptSequence()
        {
            // CloseSequence takes the same lock again, which a Monitor lock allows for the thread
            // that holds it.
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
