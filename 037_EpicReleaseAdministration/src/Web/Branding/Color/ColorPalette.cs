using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Text;
using System.Text.RegularExpressions;
using Epic.Release.Data;
using Epic.Release.Remoting;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace Epic.Release.Administration.Web.Branding.Color
{
	/// <summary>
	/// This class represents a color palette that can be serialized to and deserialized from JSON.
	/// </summary>
	[Serializable]
	public class ColorPalette : IColorPalette
	{
		public string RelativePath { get; set; }

		[JsonConverter(typeof(VersionConverter))]
		public Version Version { get; set; }

		public ColorGroup[] Groups { get; set; }

		public string ErrorMessage { get; set; }

		/// <summary>
		/// Collects messages from every failed check; IsValid copies the whole text into
		/// ErrorMessage.
		/// </summary>
		private StringBuilder _errorMessageSB = new StringBuilder();

		public ColorPalette()
		{
		}

		IReadOnlyList<IColorGroup> IColorPalette.Groups => Groups;

		public override string ToString()
		{
			var stringBuilder = new StringBuilder();
			stringBuilder.AppendLine(nameof(ColorPalette));

			stringBuilder.AppendLine($"RelativePath: {RelativePath}");
			stringBuilder.AppendLine($"EpicVersion: {Version}");
			stringBuilder.AppendLine($"ErrorMessage: {ErrorMessage}");

			foreach (var group in Groups)
			{
				stringBuilder.AppendLine(group.ToString());
			}

			return stringBuilder.ToString();
		}

		public bool IsValid()
		{
			var isValid = true;
			// Every definition is checked even after one fails, so each problem adds its own
			// message.
			foreach (var group in Groups)
			{
				foreach (var variable in group.Variables)
				{
					foreach (var definition in variable.Definitions)
					{
						if (!DefinitionIsValid(definition, variable))
						{
							isValid = false;
						}
					}
				}
			}

			ErrorMessage = _errorMessageSB.ToString();
			return isValid;
		}

		/// <summary>
		/// Check the color definition to see if it is a hex code or points to another colorPalette variable
		/// </summary>
		/// <param name="definition"></param>
		/// <param name="parentVariable"></param>
		/// <returns>true if the definition points to valid value</returns>
		private bool DefinitionIsValid(IColorDefinition definition, IColorVariable parentVariable)
		{
			//first determine whether this is a valid hex code
			if (IsValidHex(definition?.ColorValue))
			{
				return true;
			}

			//if not a hex code check the other variables for an existing color
			var pointingToVariable = GetPointingToVariable(definition);

			if (null == pointingToVariable)
			{
				_errorMessageSB.AppendLine(definition.ColorValue +
				                           " is not a valid hex value and does not point to another valid color.");
				return false;
			}

			return IsValidPointer(definition, pointingToVariable, parentVariable);
		}

		public bool IsValidHex(string value)
		{
			// Accepts only "#" followed by exactly six or exactly three hex digits, in either
			// case. "#1a2B3c" and "#abc" pass; "abc", "#abcd" and "#12345g" fail.
			var hexRegex = new Regex("(^#[0-9A-Fa-f]{6}$)|(^#[0-9A-Fa-f]{3}$)");
			return hexRegex.IsMatch(value);
		}

		private IColorVariable GetPointingToVariable(IColorDefinition definition)
		{
			return GetVariableFromName(definition?.ColorValue);
		}

		private bool IsValidPointer(IColorDefinition definition, IColorVariable pointingToVariable, IColorVariable parentVariable)
		{
			var isValid = true;
			if (pointingToVariable == null || definition == null || parentVariable == null)
			{
				return false;
			}

			// A variable with more than one definition is a registered color and must hold only
			// hex values. Pointer checks only run for non-hex definitions, so any pointer inside
			// such a variable fails here.
			if (parentVariable.Definitions.Count() > 1)
			{
				//a registered color may only hold hex values
				_errorMessageSB.AppendLine(parentVariable.DisplayName + " cannot point to other colors. Enter a valid hex value.");
				isValid = false;
			}
			else if (pointingToVariable.Definitions.Count() > 1)
			{
				//registered color is pointing to more than 1 color so other colors may not point to it.
				_errorMessageSB.AppendLine("Cannot use " + definition.ColorValue + " for other colors.");
				isValid = false;
			}
			else if (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, definition.ColorValue, parentVariable.Name, true))
			{
				//make sure the variable does not point to itself
				_errorMessageSB.AppendLine("Colors may not depend on themselves.");
				isValid = false;
			}
			else
			{
				// Every step of the chain must land on a variable, and the last one must hold a
				// hex code.
				if (!TryGetResolveToHexValue(definition, out var resolvedHex))
				{
					_errorMessageSB.AppendLine(parentVariable.DisplayName +
					                           " does not resolve to a hex code. Ensure that color values pointing to other values eventually resolve to a valid hex code.");
					isValid = false;
				}
			}

			return isValid;
		}

		public bool TryGetResolveToHexValue(IColorDefinition definition, out string hexResolvedTo)
		{
			if (IsValidHex(definition.ColorValue))
			{
				hexResolvedTo = definition.ColorValue;
				return true;
			}

			return TryGetResolveToHexValue(definition, 0, out hexResolvedTo);
		}

		private bool TryGetResolveToHexValue(IColorDefinition definition, int iterations, out string hexResolvedTo)
		{
			var pointingToVariable = GetVariableFromName(definition.ColorValue);
			bool resolved;
			if (pointingToVariable != null)
			{
				//more steps than shareable variables means the references go in a circle
				if (iterations > GetShareableVariables().Count())
				{
					hexResolvedTo = string.Empty;
					return false;
				}

				// Only the first definition is followed. Valid pointers only target
				// single-definition variables, so it is their only one.
				var nextDefinition = pointingToVariable.Definitions[0];
				if (IsValidHex(nextDefinition.ColorValue))
				{
					resolved = true;
					hexResolvedTo = nextDefinition.ColorValue;
				}
				else
				{
					resolved = TryGetResolveToHexValue(nextDefinition, iterations + 1, out hexResolvedTo);
				}
			}
			else
			{
				hexResolvedTo = string.Empty;
				resolved = false;
			}

			return resolved;
		}

		/// <summary>
		/// Names match ignoring case, and the first match across groups in order wins.
		/// </summary>
		private IColorVariable GetVariableFromName(string name)
		{
			foreach (var group in Groups)
			{
				foreach (var variable in group.Variables)
				{
					if (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, variable.Name, name, true))
					{
						return variable;
					}
				}
			}
			return null;
		}

		private IEnumerable<IColorVariable> GetShareableVariables()
		{
			var shareableVariables = new List<IColorVariable>();
			foreach (var group in Groups)
			{
				foreach (var variable in group.Variables)
				{
					if (variable.Definitions.Count() == 1)
					{
						shareableVariables.Add(variable);
					}
				}
			}

			return shareableVariables;
		}

		/// <summary>
		/// Returns a list of all ColorVariables ordered so that each variable comes after the variables it points to.
		/// </summary>
		public List<IColorVariable> GetSortedColorVariables()
		{
			// Leaves early with an empty list when the palette is invalid. The loop below only
			// ends once every pointing variable's target has been placed.
			if (!IsValid())
			{
				return new List<IColorVariable>();
			}

			var localColorVariables = GetColorVariables();
			var sortedLinkedList = new LinkedList<IColorVariable>();
			var remaining = new List<IColorVariable>();
			//using hashset with only string name as a lookup.
			//This allows me to check whether an item exists in O(1)
			var uniqueTrackingHashSet = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

			//1. Registered colors (more than one definition) are placed at the start
			//2. then hex color definitions are appended to the end
			//3. then other colors after the colors they point to
			foreach (var variable in localColorVariables)
			{
				// AddFirst reverses the order in which registered colors are met. Registered A
				// then B ends up as B, A.
				if (variable.Definitions.Count() > 1)
				{
					//place these at the start of the list if registered
					sortedLinkedList.AddFirst(variable);
					uniqueTrackingHashSet.Add(variable.Name);
				}
				else if (variable.Definitions[0].ColorValue.StartsWith("#"))
				{
					//these go at the end.
					sortedLinkedList.AddLast(variable);
					uniqueTrackingHashSet.Add(variable.Name);
				}
				else
				{
					remaining.Add(variable);
				}
			}

			//Now we should have registered colors and hex colors.
			//Keep track of remaining items
			var remainingCount = remaining.Count() + uniqueTrackingHashSet.Count;

			//keep iterating through the remaining colors (which will be colors pointing to other colors)
			//until we've inserted them all into the final sorted items
			//This will place them just after their dependencies.
			while (uniqueTrackingHashSet.Count < remainingCount)
			{
				foreach (var variable in remaining)
				{
					// A variable is added only after the variable it names is in the set, so it
					// always lands after its dependency. Lookups in this set ignore case, like
					// the name lookups elsewhere.
					if (!uniqueTrackingHashSet.Contains(variable.Name) &&
					    uniqueTrackingHashSet.Contains(variable.Definitions[0].ColorValue))
					{
						sortedLinkedList.AddLast(variable);
						uniqueTrackingHashSet.Add(variable.Name);
					}
				}
			}

			return sortedLinkedList.ToList();

		}

		/// <summary>
		/// Returns a list of all ColorVariables regardless of what group they're in.
		/// </summary>
		public List<IColorVariable> GetColorVariables()
		{
			var colors = new List<IColorVariable>();
			foreach (var group in this.Groups)
			{
				colors.AddRange(group.Variables);
			}

			return colors;
		}

		internal bool TryGetGroupByDisplayName(string displayName, out ColorGroup foundGroup)
		{
			foreach (var group in Groups)
			{
				if (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, group.DisplayName, displayName, true))
				{
					foundGroup = group;
					return true;
				}
			}
			foundGroup = null;
			return false;
		}

		public bool TryGetGroupForVariable(IColorVariable variable, IEqualityComparer<IColorVariable> comparer, out ColorGroup foundGroup)
		{
			foreach (var group in Groups)
			{
				if (group.Variables.Contains<IColorVariable>(variable, comparer))
				{
					foundGroup = group;
					return true;
				}
			}
			foundGroup = null;
			return false;
		}

		public bool TryGetVariableByName(string name, out ColorVariable foundVariable)
		{
			var colors = GetColorVariables();
			foreach (var colorVariable in colors.Cast<ColorVariable>())
			{
				if (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, colorVariable.Name, name, true))
				{
					foundVariable = colorVariable;
					return true;
				}
			}

			foundVariable = null;
			return false;
		}

		/// <summary>
		/// The gets all conents inside of sourceColorPalette that is not already present in this ColorPalette and appends them.
		/// </summary>
		/// <param name="sourceColorPalette"></param>
		public void AddNew(IColorPalette sourceColorPalette)
		{
			//Note: data in the files varies depending on how users will generate the color palette. It can be generated by the build or
			//scan to build the original import. Given these differnt paths variables and colors may not be defined in the same order.
			//For this reason we currently iterate over the backup and search for new results to append.
			//users may remove colors they've registered so there's no quick equality check.
			var localColorVariables = GetColorVariables();
			var sourceColorVariables = sourceColorPalette.GetColorVariables();

			// Nothing to merge when the comparer reports the two variable lists as equal.
			var variablesAreEqual = EqualityHelper.AreEnumerablesEqual<IColorVariable>(new ColorVariableNameAndDefinitionCountComparer(), localColorVariables, sourceColorVariables, false);
			if (variablesAreEqual)
			{
				return;
			}

			// Order matters. Missing groups are copied whole first, so their variables already
			// exist locally and are not appended twice. Definitions are merged last and only once
			// the variable names line up. The cast requires the source's Groups to be a ColorGroup
			// array at runtime.
			MergeGroups((ColorGroup[])sourceColorPalette.Groups);
			MergeVariables(sourceColorVariables, sourceColorPalette);
			MergeDefinitions(sourceColorVariables);
		}

		/// <summary>
		/// The gets removes all conents from this ColorPalette that is not already present in sourceColorPalette.
		/// </summary>
		/// <param name="sourceColorPalette"></param>
		public void RemoveUnsupported(IColorPalette sourceColorPalette)
		{
			//Note: data in the files varies depending on how users will generate the color palette. It can be generated by the build or
			//scan to build the original import. Given these differnt paths variables and colors may not be defined in the same order.
			//For this reason we currently iterate over the backup and search for new results to remove.
			var localColorVariables = GetColorVariables();
			var sourceColorVariables = sourceColorPalette.GetColorVariables();

			var variablesAreEqual = EqualityHelper.AreEnumerablesEqual<IColorVariable>(new ColorVariableNameAndDefinitionCountComparer(), localColorVariables, sourceColorVariables, false);
			if (variablesAreEqual)
			{
				return;
			}

			//groups first
			var sourceGroups = (ColorGroup[])sourceColorPalette.Groups;
			// Groups are matched by name. The survivors keep their local order.
			var groupsToRemove = Groups.Except(sourceGroups, new ColorGroupNameComparer()).ToList();
			var initialColorGroups = Groups.Except(groupsToRemove, new ColorGroupNameComparer()).ToList();
			
			var updatedColorGroups = new List<ColorGroup>();
			foreach (var group in initialColorGroups)
			{
				updatedColorGroups.Add((ColorGroup)group);
			}
			Groups = updatedColorGroups.ToArray();

			//Colors 
			var localVariablesToRemove = localColorVariables.Except(sourceColorVariables, new ColorVariableNameComparer()).ToList();

			foreach (var group in Groups)
			{
				foreach (var colorVar in group.Variables)
				{
					// Replacing group.Variables does not disturb this foreach, which keeps walking
					// the array it started with. Each removal copies the current array, so several
					// removals in one group add up.
					if (localVariablesToRemove.Contains(colorVar))
					{
						var updatedVariables = group.Variables.ToList();
						updatedVariables.Remove(colorVar);
						group.Variables = updatedVariables.ToArray();
					}
				}
			}

			localColorVariables = GetColorVariables();
			//remove definitions no longer registered
			variablesAreEqual = EqualityHelper.AreEnumerablesEqual<IColorVariable>(new ColorVariableNameComparer(), localColorVariables, sourceColorVariables, false);
			if (variablesAreEqual)
			{
				foreach (var sourceVariable in sourceColorVariables)
				{
					//since variable has it's own equality comparer and we're only comparing name it fails, so check by name.
					if (TryGetVariableByName(sourceVariable.Name, out var foundVariable))
					{
						if (foundVariable.Definitions.Length > sourceVariable.Definitions.Count)
						{
							var updatedDefinitions = foundVariable.Definitions.ToList();
							while (updatedDefinitions.Count > sourceVariable.Definitions.Count)
							{
								//remove trailing definitions
								updatedDefinitions.RemoveAt(updatedDefinitions.Count - 1);
							}

							foundVariable.Definitions = updatedDefinitions.ToArray();
						}
					}
				}
			}
		}

		private void MergeGroups(ColorGroup[] allSourceGroups)
		{
			//merging groups
			var groupsToAppend = allSourceGroups.Except(Groups, new ColorGroupNameComparer()).ToList();
			var mergeToList = new List<ColorGroup>();
			foreach (var mergableGroup in groupsToAppend)
			{
				mergeToList.Add((ColorGroup) mergableGroup);
			}

			Groups = Groups.Concat(mergeToList).ToArray();
		}

		private void MergeVariables(List<IColorVariable> allSourceVariables,IColorPalette sourceColorPalette)
		{
			//Merging variables
			var localColorVariables = GetColorVariables();
			var variablesToAppend = allSourceVariables.Except(localColorVariables, new ColorVariableNameComparer()).ToList();

			//Backup palettes differ by version unfortunately, we're trying to replicate
			//an algorithm and insert them back into the color palette in a similar way.
			//this will iterate over the differences and insert them back in the appropriate location
			foreach (var variable in variablesToAppend)
			{
				// The source group is found by variable name, and the local group is then found by
				// its display name, ignoring case.
				if (sourceColorPalette.TryGetGroupForVariable(variable, new ColorVariableNameComparer(), out var group))
				{
					if (Groups.Contains(group, new ColorGroupNameComparer()))
					{
						//need to get by name since our new variable has modified definitions we intend to keep.
						if (TryGetGroupByDisplayName(group.DisplayName, out var existingGroup))
						{
							// New variables go at the end of the existing group.
							existingGroup.Variables = existingGroup.Variables.Concat(new[] {(ColorVariable)variable}).ToArray();
						}
					}
					else
					{
						Groups = Groups.Concat(new[] {group}).ToArray();
					}
				}
			}
		}

		private void MergeDefinitions(List<IColorVariable> allSourceVariables)
		{
			var localColorVariables = GetColorVariables();
			//we've inserted missing variables existing only in the backup.
			//Now we'll compare existing color to find any definition differences
			//And insert them in the appropriate order
			if (EqualityHelper.AreEnumerablesEqual<IColorVariable>(new ColorVariableNameComparer(), localColorVariables, allSourceVariables, false))
			{
				foreach (var sourceVariable in allSourceVariables)
				{
					if (TryGetVariableByName(sourceVariable.Name, out var localVariable))
					{
						if (localVariable.Definitions.Length < sourceVariable.Definitions.Count)
						{
							//we need to be able to get the definition back to it's original order
							var sortedSourceDefinitions = GetSortedColorDefinitions(sourceVariable.Definitions);

							//then we'll append additional definitions in order.
							var definitionsToAppend = new List<ColorDefinition>();
							// Only the source definitions past the local count are added. With 2
							// local and 4 source, source indexes 2 and 3 are appended.
							for (int i = localVariable.Definitions.Length; i < sourceVariable.Definitions.Count; i++)
							{
								definitionsToAppend.Add((ColorDefinition)sortedSourceDefinitions[i]);
							}

							localVariable.Definitions = localVariable.Definitions.Concat(definitionsToAppend).ToArray();
						}
					}
				}
			}
		}

		/// <summary>
		/// Color collections don't appear to preserve their indexes after serialization.
		/// We need to be able to get color definitions in their correct relative order before we can compare them by index.
		/// </summary>
		/// <param name="definitions"></param>
		/// <returns></returns>
		private IColorDefinition[] GetSortedColorDefinitions(IEnumerable<IColorDefinition> definitions)
		{
			// Every Index must fall in 0..n-1 and appear once. Indexes 2, 0, 1 become slots 0, 1,
			// 2; an Index of n or more throws.
			var sortedDefinitionsByIndex = new IColorDefinition[definitions.Count()];
			foreach (var definition in definitions)
			{
				sortedDefinitionsByIndex[definition.Index] = definition;
			}
			return sortedDefinitionsByIndex;
		}

		public override bool Equals(Object obj)
		{
			var otherPalette = obj as ColorPalette;

			if (otherPalette == null)
			{
				return false;
			}

			// Strings compare ignoring case, and ErrorMessage is included, so palettes that differ
			// only in validation text are not equal.
			return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, RelativePath, otherPalette.RelativePath, true) &&
			       Version.Equals(otherPalette.Version) &&
			       EqualityHelper.AreEnumerablesEqual<ColorGroup>(Groups, otherPalette.Groups, false) &&
			       EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ErrorMessage, otherPalette.ErrorMessage, true);
		}

		public override int GetHashCode()
		{
			// Built from the same members and case-insensitive comparers as Equals, so equal
			// palettes hash alike.
			return EqualityHelper.CompositeHashCode(
				EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, RelativePath)
				, Version.GetHashCode()
				, EqualityHelper.SafeGetCollectionHashCode(System.Collections.Generic.EqualityComparer<ColorGroup>.Default, Groups?.ToList())
				, EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ErrorMessage));
		}

		public static IEnumerable<ColorPalette> RehydrateCollection(IEnumerable<PSObject> instanceCollection)
		{
			// Only the first PSObject is used. Its contents are enumerated as the palettes. A null
			// collection or base object gives null, not an empty list.
			if (instanceCollection?.FirstOrDefault()?.BaseObject == null)
			{
				return null;
			}

			var iterableInstances = instanceCollection.First().EnumeratePSObject();
			var instances = new List<ColorPalette>();
			foreach (var item in iterableInstances)
			{
				instances.Add(Rehydrate(item));
			}

			return instances;
		}

		public static ColorPalette Rehydrate(PSObject instance)
		{
			if (instance?.BaseObject == null)
			{
				return null;
			}

			// Groups are rebuilt through ColorGroup.RehydrateCollection, which in turn rebuilds
			// each group's variables.
			return new ColorPalette
			{
				RelativePath = instance.GetPropertyOrDefault<string>("RelativePath"),
				Version = instance.GetPropertyOrDefault<Version>("Version"),
				Groups = ColorGroup.RehydrateCollection(instance.GetPropertyOrDefault<PSObject>("Groups")).ToArray(),
				ErrorMessage = instance.GetPropertyOrDefault<string>("ErrorMessage")
			};
		}
	}
}
