using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using lit.Module.Validation;
using System.Collections.Generic;

namespace lit.Module.Generators
{
    /// <summary>
    /// Draws numbers from the Sequence table (one row per sequence name) in a unit of work of its
    /// own on a separate data layer (XpoHelper). Drawn numbers are stored only by Accept, which
    /// the callers run after their session commits; Close without Accept gives them back.
    /// </summary>
    public class SequenceGenerator
    {
        private UnitOfWork unitOfWork;

        /// <summary>
        /// A sequence whose flag is true is created, starting at 1, when its row does not exist.
        /// </summary>
        public SequenceGenerator(Dictionary<string, bool> sequencesToGenerate)
        {
            unitOfWork = XpoHelper.GetNewUnitOfWork();
            foreach (KeyValuePair<string, bool> item in sequencesToGenerate)
            {
                if (item.Value)
                {
                    GetSequence(item.Key);
                }
            }
        }

        private Sequence GetSequence(string sequenceName)
        {
            Sequence sequence = unitOfWork.GetObjectByKey<Sequence>(sequenceName);
            if (sequence == null)
            {
                sequence = new Sequence(unitOfWork);
                sequence.TypeName = sequenceName;
                sequence.NextSequence = 1;
            }
            return sequence;
        }

        /// <summary>
        /// Returns the next number of the sequence and moves the counter on.
        /// </summary>
        public long GetNextSequence(string sequenceName)
        {
            Sequence sequence = GetSequence(sequenceName);
            long nextSequence = sequence.NextSequence;
            sequence.NextSequence = nextSequence + 1;
            return nextSequence;
        }

        public void Accept()
        {
            unitOfWork.CommitChanges();
        }

        public void Close()
        {
            if (unitOfWork != null)
            {
                unitOfWork.Dispose();
                unitOfWork = null;
            }
        }
    }
}
