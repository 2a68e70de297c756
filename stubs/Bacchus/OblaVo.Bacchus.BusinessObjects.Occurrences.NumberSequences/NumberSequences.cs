// Stand-in for the application's business objects: the number sequences of occurrences and of incidents.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.NumberSequences;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences.NumberSequences
{
    /// <summary>A number sequence: Prefix + NextNumber padded to NumberOfDigits + Suffix.</summary>
    [Serializable]
    public abstract class NumberSequenceBase<T> : BacchusBusinessBase<T>, INumberSequence where T : NumberSequenceBase<T>
    {
        private static readonly object mTakeLock = new object();
        private string mName = String.Empty;
        private string mPrefix = String.Empty;
        private string mSuffix = String.Empty;
        private int mNextNumber = 1;
        private int mNumberOfDigits = 6;

        protected NumberSequenceBase()
        {
        }

        private static readonly object mDefaultLock = new object();
        private static bool mDefaultStored;

        /// <summary>The prefix of the default sequence of this kind.</summary>
        protected abstract string DefaultPrefix { get; }

        /// <summary>
        /// Stores the default sequence (ID 1: the one new types get and an emptied choice falls back to)
        /// before the first sequence of this kind is used, as the host's data has it.
        /// </summary>
        internal static void StoreDefault()
        {
            lock (mDefaultLock)
            {
                if (mDefaultStored)
                {
                    return;
                }
                mDefaultStored = true;
                if (!ObjectStore.Contains(typeof(T).Name, 1))
                {
                    T sequence = CreateNew();
                    sequence.Name = "Default";
                    sequence.Prefix = sequence.DefaultPrefix;
                    sequence.Save();
                }
            }
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Name", "A number sequence needs a name.");
            AddRule("NextNumber", () => mNextNumber > 0, "The next number must be positive.");
            AddRule("NumberOfDigits", () => mNumberOfDigits > 0 && mNumberOfDigits < 12, "The number of digits must be between 1 and 11.");
        }

        public override string FriendlyName
        {
            get { return mName; }
        }

        public string Name
        {
            get { return mName; }
            set { SetField(ref mName, value); }
        }

        public string Prefix
        {
            get { return mPrefix; }
            set { SetField(ref mPrefix, value); }
        }

        public string Suffix
        {
            get { return mSuffix; }
            set { SetField(ref mSuffix, value); }
        }

        public int NextNumber
        {
            get { return mNextNumber; }
            set { SetField(ref mNextNumber, value); }
        }

        public int NumberOfDigits
        {
            get { return mNumberOfDigits; }
            set { SetField(ref mNumberOfDigits, value); }
        }

        /// <summary>The sequence's name and what its next number looks like.</summary>
        public string DisplayValue
        {
            get { return mName + " (" + Format(mNextNumber) + ")"; }
        }

        public INumberSequence SaveSequence()
        {
            return Save();
        }

        public void ReadStored()
        {
            T stored = ObjectStore.Get<T>(typeof(T).Name, ID);
            if (stored != null)
            {
                CopyFrom(stored);
            }
        }

        /// <summary>The number text for a value.</summary>
        public string Format(int number)
        {
            return mPrefix + number.ToString(CultureInfo.InvariantCulture).PadLeft(mNumberOfDigits, '0') + mSuffix;
        }

        /// <summary>Takes the next number of the stored sequence with the ID (of the default sequence when there is none).</summary>
        protected static string Take(int sequenceID, string defaultPrefix)
        {
            StoreDefault();
            lock (mTakeLock)
            {
                T sequence = ObjectStore.Get<T>(typeof(T).Name, sequenceID > 0 && ObjectStore.Contains(typeof(T).Name, sequenceID) ? sequenceID : 1);
                if (sequence == null)
                {
                    int next = ObjectStore.NextId(typeof(T).Name + ".Default");
                    return defaultPrefix + next.ToString(CultureInfo.InvariantCulture).PadLeft(6, '0');
                }
                string number = sequence.Format(sequence.mNextNumber);
                sequence.mNextNumber++;
                ObjectStore.Put(typeof(T).Name, sequence.ID, sequence);
                return number;
            }
        }
    }

    /// <summary>A number sequence of occurrences.</summary>
    [Serializable]
    public class OccurrenceNumberSequence : NumberSequenceBase<OccurrenceNumberSequence>
    {
        protected OccurrenceNumberSequence()
        {
        }

        protected override string DefaultPrefix
        {
            get { return "OCC"; }
        }

        public static OccurrenceNumberSequence NewOccurrenceNumberSequence()
        {
            StoreDefault();
            return CreateChecked();
        }

        public static OccurrenceNumberSequence GetOccurrenceNumberSequence(int id)
        {
            StoreDefault();
            return FetchByID(id);
        }

        /// <summary>The next occurrence number of the sequence.</summary>
        internal static string NextNumberFor(int sequenceID)
        {
            return Take(sequenceID, "OCC");
        }
    }

    /// <summary>A number sequence of incidents.</summary>
    [Serializable]
    public class OccurrenceIncidentNumberSequence : NumberSequenceBase<OccurrenceIncidentNumberSequence>
    {
        protected OccurrenceIncidentNumberSequence()
        {
        }

        protected override string DefaultPrefix
        {
            get { return "INC"; }
        }

        public static OccurrenceIncidentNumberSequence NewOccurrenceIncidentNumberSequence()
        {
            StoreDefault();
            return CreateChecked();
        }

        public static OccurrenceIncidentNumberSequence GetOccurrenceIncidentNumberSequence(int id)
        {
            StoreDefault();
            return FetchByID(id);
        }

        /// <summary>The next incident number of the sequence.</summary>
        internal static string NextNumberFor(int sequenceID)
        {
            return Take(sequenceID, "INC");
        }
    }

    /// <summary>The pages of a sequence list fetched in the background.</summary>
    public delegate void NumberSequencesPageHandler(INumberSequencesList page);

    /// <summary>A list of sequences, fetched by condition (also page by page in the background).</summary>
    [Serializable]
    public abstract class NumberSequencesListBase<T, C> : BacchusBusinessListBase<T, C>, INumberSequencesList, IBacchusRootListBase
        where T : NumberSequencesListBase<T, C>, new()
        where C : NumberSequenceBase<C>
    {
        [field: NonSerialized]
        public event EventHandler DataLoaded;

        protected abstract List<C> Stored();

        /// <summary>The sequences that meet the condition.</summary>
        protected static T Fetch(Condition condition)
        {
            NumberSequenceBase<C>.StoreDefault();
            T list = new T();
            List<C> items = list.Stored().FindAll(s => condition == null || condition.Evaluate(s));
            items.Sort((a, b) => String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
            list.Load(items);
            return list;
        }

        /// <summary>Appends the sequences of a page and raises DataLoaded.</summary>
        public void ApplyList(T page)
        {
            Load(new List<C>(page));
            EventHandler handler = DataLoaded;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public C ItemByID(int id)
        {
            return FindByID(id);
        }

        /// <summary>
        /// Fetches in the background; the page goes to pageReceived, then complete is called, both on the caller's
        /// thread (through its synchronisation context, as the framework's UI agents deliver), so that no pool
        /// thread works the caller's window.
        /// </summary>
        protected static IAsyncResult BeginPage(Condition condition, NumberSequencesPageHandler pageReceived, AsyncCallback complete, object state)
        {
            PageResult result = new PageResult(state);
            SynchronizationContext caller = SynchronizationContext.Current ?? new SynchronizationContext();
            ThreadPool.QueueUserWorkItem(delegate
            {
                T page = null;
                try
                {
                    page = Fetch(condition);
                }
                catch (Exception ex)
                {
                    result.Error = ex;
                }
                caller.Post(delegate
                {
                    try
                    {
                        if (page != null && pageReceived != null)
                        {
                            pageReceived(page);
                        }
                    }
                    catch (Exception ex)
                    {
                        result.Error = ex;
                    }
                    result.Complete();
                    if (complete != null)
                    {
                        complete(result);
                    }
                }, null);
            });
            return result;
        }

        /// <summary>Waits for a background fetch; rethrows its failure.</summary>
        protected static void EndPage(IAsyncResult ar)
        {
            PageResult result = (PageResult)ar;
            result.AsyncWaitHandle.WaitOne();
            if (result.Error != null)
            {
                throw new InvalidOperationException("Fetching the number sequences failed.", result.Error);
            }
        }

        /// <summary>The state of a background fetch.</summary>
        protected sealed class PageResult : IAsyncResult
        {
            private readonly ManualResetEvent mDone = new ManualResetEvent(false);

            public PageResult(object state)
            {
                AsyncState = state;
            }

            public Exception Error { get; set; }
            public object AsyncState { get; private set; }
            public WaitHandle AsyncWaitHandle { get { return mDone; } }
            public bool CompletedSynchronously { get { return false; } }
            public bool IsCompleted { get; private set; }

            public void Complete()
            {
                IsCompleted = true;
                mDone.Set();
            }
        }
    }

    /// <summary>The occurrence number sequences.</summary>
    [Serializable]
    public class OccurrenceNumberSequencesList : NumberSequencesListBase<OccurrenceNumberSequencesList, OccurrenceNumberSequence>
    {
        public OccurrenceNumberSequencesList()
        {
        }

        protected override List<OccurrenceNumberSequence> Stored()
        {
            return OccurrenceNumberSequence.FetchAllFromStore();
        }

        public static OccurrenceNumberSequencesList NewOccurrenceNumberSequencesList()
        {
            return new OccurrenceNumberSequencesList();
        }

        public static OccurrenceNumberSequencesList GetOccurrenceNumberSequencesList()
        {
            return Fetch(null);
        }

        public static OccurrenceNumberSequencesList GetOccurrenceNumberSequencesList(Condition condition)
        {
            return Fetch(condition);
        }

        public static IAsyncResult BeginPageOccurrenceNumberSequencesList(Condition condition, NumberSequencesPageHandler pageReceived, AsyncCallback complete, object state)
        {
            return BeginPage(condition, pageReceived, complete, state);
        }

        public static void EndPageOccurrenceNumberSequencesList(IAsyncResult ar)
        {
            EndPage(ar);
        }
    }

    /// <summary>The incident number sequences.</summary>
    [Serializable]
    public class OccurrenceIncidentNumberSequencesList : NumberSequencesListBase<OccurrenceIncidentNumberSequencesList, OccurrenceIncidentNumberSequence>
    {
        public OccurrenceIncidentNumberSequencesList()
        {
        }

        protected override List<OccurrenceIncidentNumberSequence> Stored()
        {
            return OccurrenceIncidentNumberSequence.FetchAllFromStore();
        }

        public static OccurrenceIncidentNumberSequencesList NewOccurrenceIncidentNumberSequencesList()
        {
            return new OccurrenceIncidentNumberSequencesList();
        }

        public static OccurrenceIncidentNumberSequencesList GetOccurrenceIncidentNumberSequencesList()
        {
            return Fetch(null);
        }

        public static OccurrenceIncidentNumberSequencesList GetOccurrenceIncidentNumberSequencesList(Condition condition)
        {
            return Fetch(condition);
        }

        public static IAsyncResult BeginPageOccurrenceIncidentNumberSequencesList(Condition condition, NumberSequencesPageHandler pageReceived, AsyncCallback complete, object state)
        {
            return BeginPage(condition, pageReceived, complete, state);
        }

        public static void EndPageOccurrenceIncidentNumberSequencesList(IAsyncResult ar)
        {
            EndPage(ar);
        }
    }
}
