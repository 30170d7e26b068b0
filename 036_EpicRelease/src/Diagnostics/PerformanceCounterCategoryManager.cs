using System;
using System.Diagnostics;
using System.Linq;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Checks and installs one performance counter category of this machine. Failures are raised
    /// as errors, not thrown.
    /// </summary>
    public class PerformanceCounterCategoryManager : AutomationObservableBase, IPerformanceCounterCategoryReader
    {
        public PerformanceCounterCategoryManager(PerformanceCounterCategoryConfiguration category)
        {
            Category = category ?? throw new ArgumentNullException(nameof(category));
        }

        public PerformanceCounterCategoryConfiguration Category { get; }

        public bool CategoryExistsAndContainsAllExpectedCounters()
        {
            try
            {
                if (!PerformanceCounterCategory.Exists(Category.Name))
                {
                    OnVerbose($"Performance counter category {Category.Name} does not exist.");
                    return false;
                }

                foreach (PerformanceCounterConfiguration counter in Category.Counters)
                {
                    if (!PerformanceCounterCategory.CounterExists(counter.Name, Category.Name))
                    {
                        OnVerbose($"Performance counter {counter.Name} does not exist in category {Category.Name}.");
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                OnError(new ErrorData(e, "PerformanceCounterCategoryCheckFailed", ErrorDataType.System, this));
                OnDebug(e);
                return false;
            }
        }

        /// <summary>
        /// Creates the category with its counters. An existing complete category is kept unless
        /// force is set; an incomplete one is deleted and created anew. In simulation nothing
        /// changes and each step is only reported.
        /// </summary>
        public void CreateCategory(bool force, bool simulate)
        {
            string prefix = simulate ? "What if: " : String.Empty;
            try
            {
                bool exists = PerformanceCounterCategory.Exists(Category.Name);
                if (exists && !force && Category.Counters.All(x => PerformanceCounterCategory.CounterExists(x.Name, Category.Name)))
                {
                    OnVerbose($"Performance counter category {Category.Name} is already installed.");
                    return;
                }

                if (exists)
                {
                    OnVerbose($"{prefix}Deleting performance counter category {Category.Name}.");
                    if (!simulate)
                    {
                        PerformanceCounterCategory.Delete(Category.Name);
                    }
                }

                CounterCreationDataCollection counters = new CounterCreationDataCollection();
                foreach (PerformanceCounterConfiguration counter in Category.Counters)
                {
                    counters.Add(new CounterCreationData(counter.Name, counter.HelpText, counter.CounterType));
                }

                OnVerbose($"{prefix}Creating performance counter category {Category.Name} with counters {String.Join(", ", Category.Counters.Select(x => x.Name))}.");
                if (!simulate)
                {
                    PerformanceCounterCategory.Create(Category.Name, Category.HelpText, Category.CategoryType, counters);
                }
            }
            catch (Exception e)
            {
                OnError(new ErrorData(e, "PerformanceCounterCategoryInstallFailed", ErrorDataType.System, this));
                OnDebug(e);
            }
        }
    }
}
