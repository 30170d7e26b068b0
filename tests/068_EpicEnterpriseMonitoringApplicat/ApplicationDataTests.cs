using Epic.EnterpriseMonitoring.ApplicationData;
using Xunit;

namespace Proofs.Tests.EnterpriseMonitoring
{
    public class ApplicationDataTests
    {
        private static AlertDefinitionDS Definitions(int attrID, string whatToDo)
        {
            var slot = new AlertDefinitionSet.AlertTimeSlot { LineNumber = 1, WhatToDo = whatToDo };
            var context = new AlertDefinitionSet.AlertContext { Context = "*", ClassName = "", LineNumber = 1, AlertTimeSlots = { slot } };
            var definitions = new AlertDefinitionDS();
            new AlertDefinitionSet { AlertAttributes = { new AlertDefinitionSet.AlertAttribute { AttrID = attrID, AlertContexts = { context } } } }.UpdateAlertDefinitionDS(definitions);
            return definitions;
        }

        [Fact]
        public void AlertDefinitionSet_StoresTheWhatToDoOfATimeSlot()
        {
            Assert.Equal("Restart the print service", Definitions(7, "Restart the print service").Tables["AlertTimeSlot"].Rows[0]["WhatToDo"]);
        }

        [Fact]
        public void AlertDefinitionSet_ForAnAttributeSkipsDeletedRows()
        {
            var definitions = Definitions(7, null);
            definitions.AcceptChanges();
            definitions.Tables["AlertAttribute"].Rows[0].Delete();

            Assert.Empty(new AlertDefinitionSet(definitions, 7).AlertAttributes);
        }

        [Fact]
        public void EntryList_ToStringKeepsNonAsciiText()
        {
            var entries = new EntryList();
            entries.AddAttribute("Disk", "Z\u00fcrich", "Label", "Donn\u00e9es");

            Assert.Contains("name=\"Z\u00fcrich\"", entries.ToString());
            Assert.Contains("value=\"Donn\u00e9es\"", entries.ToString());
        }
    }
}
