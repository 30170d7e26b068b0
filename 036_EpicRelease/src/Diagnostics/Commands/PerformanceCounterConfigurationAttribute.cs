/*
 * Turns a parameter value into an array of PerformanceCounterConfiguration before binding. A
 * collection is converted item by item and anything else as a single item, each read through
 * dynamic Name, HelpText and CounterType members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management.Automation;

namespace Epic.Release.Diagnostics.Commands
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class PerformanceCounterConfigurationAttribute : ArgumentTransformationAttribute
    {
        public override Object Transform(EngineIntrinsics engineIntrinsics, Object inputData)
        {
            try
            {
                List<PerformanceCounterConfiguration> list = new List<PerformanceCounterConfiguration>();

                PSObject inputObject = PSObject.AsPSObject(inputData);
                if (inputObject.BaseObject is IEnumerable)
                {
                    foreach (dynamic item in inputObject.BaseObject as IEnumerable)
                    {
                        list.Add(TransformSingle(item));
                    }
                }
                else
                {
                    dynamic item = inputObject;
                    list.Add(TransformSingle(item));
                }

                return list.ToArray();
            }
            catch (Exception)
            {
                // Any failure in any item discards the partial list and returns the input as
                // given, so no partial array is produced here.
                return inputData;
            }
        }

        private PerformanceCounterConfiguration TransformSingle(dynamic item)
        {
            // CounterType is converted through ToString, so either an enum value or its name such
            // as "NumberOfItems32" works; an unknown name makes Enum.Parse throw, which Transform
            // catches.
            PerformanceCounterType counterType = (PerformanceCounterType)Enum.Parse(typeof(PerformanceCounterType), item.CounterType.ToString());
            return new PerformanceCounterConfiguration(item.Name, item.HelpText, counterType);
        }
    }
}
