using System;
using System.Collections.Generic;
using System.Data;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// The complete set of alert threshold definitions.
    /// </summary>
    [Serializable]
    public class AlertDefinitionSet
    {
        /// <summary>
        /// Alert attribute threshold definitions.
        /// </summary>
        public List<AlertAttribute> AlertAttributes = new List<AlertAttribute>();

        /// <summary>
        /// Parameterless constructor necessary for serialization.
        /// </summary>
        public AlertDefinitionSet()
        {
        }

        /// <summary>
        /// Constructor, which sets the alert attributes from the typed <paramref name="alertDefinitions"/>.
        /// </summary>
        /// <param name="alertDefinitions">The typed data set from which to load the alert attribute definitions (may be null).</param>
        public AlertDefinitionSet(AlertDefinitionDS alertDefinitions)
        {
            if (alertDefinitions != null) {
                foreach (var row in alertDefinitions.AlertAttribute) {
                    if (row.RowState != DataRowState.Deleted) {
                        this.AlertAttributes.Add(new AlertAttribute(row));
                    }
                }
            }
        }

        /// <summary>
        /// Constructor, which sets the alert attributes from the typed <paramref name="alertDefinitions"/> for the specified <paramref name="attrId"/>.
        /// </summary>
        /// <param name="alertDefinitions">The typed data set from which to load the alert attribute definitions (may be null).</param>
        /// <param name="attrId">The attribute id to filter the definitions on.</param>
        public AlertDefinitionSet(AlertDefinitionDS alertDefinitions, int attrId)
        {
            if (alertDefinitions != null) {
                foreach (var row in alertDefinitions.AlertAttribute) {
                    if (row.RowState != DataRowState.Deleted && row.AttrID == attrId) {
                        this.AlertAttributes.Add(new AlertAttribute(row));
                    }
                }
            }
        }

        /// <summary>
        /// Update alert definitions typed data set based on the instances's definitions
        /// </summary>
        /// <param name="alertDefinitions">The alert definitions typed data set to update</param>
        public void UpdateAlertDefinitionDS(AlertDefinitionDS alertDefinitions)
        {
            if (alertDefinitions == null) {
                return;
            }

            // Walks the list backwards because deleted entries are removed from it in place; a
            // forward loop would skip the element after each removal. The same applies to every
            // nested loop below.
            for (int i = this.AlertAttributes.Count - 1; i >= 0; --i) {
                var alertAttribute = this.AlertAttributes[i];
                AlertDefinitionDS.AlertAttributeRow ar;
                if (alertAttribute.AlertAttrID.HasValue) {
                    // An existing ID that no longer has a row in the data set is skipped entirely,
                    // including its children, so nothing beneath it is written.
                    ar = alertDefinitions.AlertAttribute.FindByAlertAttrID(alertAttribute.AlertAttrID.Value);
                    if (ar == null) {
                        continue;
                    }
                    if (alertAttribute.Deleted) {
                        // A row added since the data set was last accepted has nothing to delete
                        // in the store, so it is dropped outright; calling Delete on it would also
                        // detach it, but removing it keeps the intent explicit.
                        if (ar.RowState == DataRowState.Added) {
                            alertDefinitions.AlertAttribute.RemoveAlertAttributeRow(ar);
                        } else if (ar.RowState != DataRowState.Deleted) {
                            ar.Delete();
                        }
                        // Removing the deleted entry keeps the object graph in step with the data
                        // set, so a second call does not try to delete it again.
                        this.AlertAttributes.Remove(alertAttribute);
                        // Children of a deleted entry are not visited; their rows are left to
                        // whatever the data set's relations do on the parent's delete.
                        continue;
                    }
                    
                    alertAttribute.UpdateTypedDataRow(ar);
                } else {
                    // A new attribute gets a fresh row; AttrID is set before UpdateTypedDataRow so
                    // the comparison there sees the same value and does not repeat the assignment.
                    ar = alertDefinitions.AlertAttribute.NewAlertAttributeRow();
                    ar.AttrID = alertAttribute.AttrID;
                    // UpdateTypedDataRow runs before AddAlertAttributeRow, so the instance takes
                    // the row's AlertAttrID as it stands then, which is the value the new row
                    // already carries.
                    alertAttribute.UpdateTypedDataRow(ar);
                    alertDefinitions.AlertAttribute.AddAlertAttributeRow(ar);
                }

                for (int c = alertAttribute.AlertContexts.Count - 1; c >= 0; --c) {
                    var alertContext = alertAttribute.AlertContexts[c];
                    AlertDefinitionDS.AlertContextRow cr;
                    if (alertContext.AlertCtxID.HasValue) {
                        cr = alertDefinitions.AlertContext.FindByAlertCtxID(alertContext.AlertCtxID.Value);
                        if (cr == null) {
                            continue;
                        }
                        if (alertContext.Deleted) {
                            if (cr.RowState == DataRowState.Added) {
                                alertDefinitions.AlertContext.RemoveAlertContextRow(cr);
                            } else if (cr.RowState != DataRowState.Deleted) {
                                cr.Delete();
                            }
                            alertAttribute.AlertContexts.Remove(alertContext);
                            continue;
                        }
                        alertContext.UpdateTypedDataRow(cr);
                    } else {
                        cr = alertDefinitions.AlertContext.NewAlertContextRow();
                        // The new context is linked to its parent through the parent row's
                        // AlertAttrID, which is why the attribute row must be found or created
                        // first.
                        cr.AlertAttrID = ar.AlertAttrID;
                        alertContext.UpdateTypedDataRow(cr);
                        alertDefinitions.AlertContext.AddAlertContextRow(cr);
                    }

                    for (int t = alertContext.AlertTimeSlots.Count - 1; t >= 0; --t) {
                        var timeSlot = alertContext.AlertTimeSlots[t];
                        AlertDefinitionDS.AlertTimeSlotRow tsr;
                        if (timeSlot.AlertTmStID.HasValue) {
                            tsr = alertDefinitions.AlertTimeSlot.FindByAlertTmStID(timeSlot.AlertTmStID.Value);
                            if (tsr == null) {
                                continue;
                            }
                            if (timeSlot.Deleted) {
                                if (tsr.RowState == DataRowState.Added) {
                                    alertDefinitions.AlertTimeSlot.RemoveAlertTimeSlotRow(tsr);
                                } else if (tsr.RowState != DataRowState.Deleted) {
                                    tsr.Delete();
                                }
                                alertContext.AlertTimeSlots.Remove(timeSlot);
                                continue;
                            }
                            timeSlot.UpdateTypedDataRow(tsr);
                        } else {
                            tsr = alertDefinitions.AlertTimeSlot.NewAlertTimeSlotRow();
                            // Same order rule one level down: the time slot takes its AlertCtxID
                            // from the context row handled just above.
                            tsr.AlertCtxID = cr.AlertCtxID;
                            timeSlot.UpdateTypedDataRow(tsr);
                            alertDefinitions.AlertTimeSlot.AddAlertTimeSlotRow(tsr);
                        }

                        for (int s = timeSlot.AlertSeverities.Count - 1; s >= 0; --s) {
                            var severity = timeSlot.AlertSeverities[s];
                            AlertDefinitionDS.AlertSeverityRow sr;
                            if (severity.AlertSvrID.HasValue) {
                                sr = alertDefinitions.AlertSeverity.FindByAlertSvrID(severity.AlertSvrID.Value);
                                if (sr == null) {
                                    continue;
                                }
                                if (severity.Deleted) {
                                    if (sr.RowState == DataRowState.Added) {
                                        alertDefinitions.AlertSeverity.RemoveAlertSeverityRow(sr);
                                    } else if (sr.RowState != DataRowState.Deleted) {
                                        sr.Delete();
                                    }
                                    timeSlot.AlertSeverities.Remove(severity);
                                    continue;
                                }
                                severity.UpdateTypedDataRow(sr);
                            } else {
                                sr = alertDefinitions.AlertSeverity.NewAlertSeverityRow();
                                // The severity is linked through the time slot row handled just
                                // above.
                                sr.AlertTmStID = tsr.AlertTmStID;
                                severity.UpdateTypedDataRow(sr);
                                alertDefinitions.AlertSeverity.AddAlertSeverityRow(sr);
                            }

                            for (int u = severity.AlertUsers.Count - 1; u >= 0; --u) {
                                var user = severity.AlertUsers[u];
                                AlertDefinitionDS.AlertUserRow ur;
                                if (user.AlertUserID.HasValue) {
                                    ur = alertDefinitions.AlertUser.FindByAlertUserID(user.AlertUserID.Value);
                                    // Unlike the levels above, an existing user whose row is
                                    // missing falls through to continue, so the outcome matches
                                    // the other levels: the entry is left untouched.
                                    if (ur != null) {
                                        if (user.Deleted) {
                                            if (ur.RowState == DataRowState.Added) {
                                                alertDefinitions.AlertUser.RemoveAlertUserRow(ur);
                                            } else if (ur.RowState != DataRowState.Deleted) {
                                                ur.Delete();
                                            }
                                            severity.AlertUsers.Remove(user);
                                        } else {
                                            user.UpdateTypedDataRow(ur);
                                        }
                                    }
                                    // Every user with an ID ends here, whether updated, deleted or
                                    // not found, so only users without an ID reach the insert
                                    // below.
                                    continue;
                                }
                                ur = alertDefinitions.AlertUser.NewAlertUserRow();
                                // The new user is linked through the severity row handled just
                                // above.
                                ur.AlertSvrID = sr.AlertSvrID;
                                user.UpdateTypedDataRow(ur);
                                alertDefinitions.AlertUser.AddAlertUserRow(ur);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An alert attribute threshold definition.
        /// </summary>
        [Serializable]
        public class AlertAttribute
        {
            /// <summary>
            /// Gets or set the alert attribute ID.
            /// </summary>
            public int? AlertAttrID;

            /// <summary>
            /// Gets or sets the attribute ID.
            /// </summary>
            public int AttrID;

            /// <summary>
            /// Gets or sets the attribute name.
            /// </summary>
            public string AttrName;

            /// <summary>
            /// Gets or sets the resource group.
            /// </summary>
            public string ResGroup;

            /// <summary>
            /// Gets or sets the resource ID.
            /// </summary>
            public int? ResID;

            /// <summary>
            /// Gets or sets the resource display name.
            /// </summary>
            public string ResDisplayName;

            /// <summary>
            /// Gets or sets the "what to do" instructions.
            /// </summary>
            public string WhatToDo = "";

            /// <summary>
            /// Gets or sets whether the alert attribute is disabled.
            /// </summary>
            public bool Disabled;

            /// <summary>
            /// Gets or sets whether the alert attribute definition is deleted. This is needed for coordinating changes with the .NET dataset.
            /// </summary>
            public bool Deleted;

            /// <summary>
            /// The alert contexts that this alert attribute is limited to.
            /// </summary>
            public List<AlertContext> AlertContexts = new List<AlertContext>();

            /// <summary>
            /// Parameterless constructor needed for serialization.
            /// </summary>
            public AlertAttribute()
            {
            }

            /// <summary>
            /// Constructor, which initializes the data from the typed datarow.
            /// </summary>
            /// <param name="alertAttribute">The typed data row with the threshold definitions.</param>
            public AlertAttribute(AlertDefinitionDS.AlertAttributeRow alertAttribute)
            {
                // A null row leaves every field at its default, including WhatToDo as an empty
                // string and an empty context list.
                if (alertAttribute != null) {
                    this.AlertAttrID = alertAttribute.AlertAttrID;

                    this.AttrID = alertAttribute.AttrID;
                    // Nullable columns are tested first because reading a null value through a
                    // typed row property throws.
                    if (!alertAttribute.IsAttrNameNull())
                        this.AttrName = alertAttribute.AttrName;

                    if (!alertAttribute.IsResGroupNull())
                        this.ResGroup = alertAttribute.ResGroup;

                    if (!alertAttribute.IsResIDNull())
                        this.ResID = alertAttribute.ResID;

                    if (!alertAttribute.IsResDisplayNameNull())
                        this.ResDisplayName = alertAttribute.ResDisplayName;

                    // WhatToDo and Disabled are read without a null check, so their columns are
                    // expected never to hold null.
                    this.WhatToDo = alertAttribute.WhatToDo;
                    this.Disabled = alertAttribute.Disabled;

                    // Child rows are loaded through the data set relation, so the whole tree under
                    // this attribute is built in one pass.
                    foreach (var ac in alertAttribute.GetAlertContextRows()) {
                        this.AlertContexts.Add(new AlertContext(ac));
                    }
                }
            }

            /// <summary>
            /// Sets up the typed data row based on the current instance's threshold definitions. 
            /// </summary>
            /// <param name="alertAttribute">The typed data row to set up based on the instance's threshold definitions.</param>
            public void UpdateTypedDataRow(AlertDefinitionDS.AlertAttributeRow alertAttribute)
            {
                if (alertAttribute == null) {
                    throw new ArgumentNullException(nameof(alertAttribute));
                }
                // For a new row the instance takes the ID the data set generated, so later calls
                // treat it as existing.
                if (!this.AlertAttrID.HasValue) { // this is a new row
                    this.AlertAttrID = alertAttribute.AlertAttrID;
                    // AttrName is written only together with AttrID, either here for a new row or
                    // below when AttrID changes, so an edited name alone is not written back.
                    alertAttribute.AttrName = this.AttrName;
                }

                // For an existing row, AttrName is copied only when AttrID changes; a different
                // name with the same AttrID is not written.
                if (alertAttribute.AttrID != this.AttrID) {
                    alertAttribute.AttrID = this.AttrID;
                    alertAttribute.AttrName = this.AttrName;
                }

                // Each nullable column is set only when it differs, so a row left unchanged keeps
                // its Unchanged state and is not written back.
                if (this.ResGroup == null) {
                    if (!alertAttribute.IsResGroupNull()) {
                        alertAttribute.SetResGroupNull();
                    }
                } else if (alertAttribute.IsResGroupNull() || alertAttribute.ResGroup != this.ResGroup) {
                    alertAttribute.ResGroup = this.ResGroup; 
                }

                if (!this.ResID.HasValue) {
                    if (!alertAttribute.IsResIDNull()) {
                        // ResDisplayName is cleared together with ResID, and written only when
                        // ResID changes, so the two stay paired.
                        alertAttribute.SetResIDNull();
                        alertAttribute.SetResDisplayNameNull();
                    }
                } else if (alertAttribute.IsResIDNull() || alertAttribute.ResID != this.ResID.Value) {
                    alertAttribute.ResID = this.ResID.Value;
                    alertAttribute.ResDisplayName = this.ResDisplayName;
                }

                if (alertAttribute.WhatToDo != this.WhatToDo) {
                    alertAttribute.WhatToDo = this.WhatToDo;
                }

                if (alertAttribute.Disabled != this.Disabled) {
                    alertAttribute.Disabled = this.Disabled;
                }
            }
        }

        /// <summary>
        /// An alert context usage of an alert attribute threshold definition.
        /// </summary>
        [Serializable]
        public class AlertContext
        {
            /// <summary>
            /// Gets or set the alert context ID.
            /// </summary>
            public int? AlertCtxID;

            /// <summary>
            /// Gets or sets the context.
            /// </summary>
            public string Context;

            /// <summary>
            /// Gets or sets the class.
            /// </summary>
            public string ClassName;

            /// <summary>
            /// Gets or sets whether the alert context qualificiation should be excluded.
            /// </summary>
            public bool Excluded;

            /// <summary>
            /// Gets or sets whether the alert context qualificiation is a regular expression.
            /// </summary>
            public bool IsRegex;

            /// <summary>
            /// Gets or set the alert attribute ID (in case of inserting a new alert context, this is the related alert attribute's alert attribute ID).
            /// </summary>
            public int? AlertAttrID;

            /// <summary>
            /// Gets or sets the line number.
            /// </summary>
            public int LineNumber;

            /// <summary>
            /// Gets or sets whether the alert context is disabled.
            /// </summary>
            public bool Disabled;

            /// <summary>
            /// Gets or sets whether the alert context is deleted. This is needed for coordinating changes with the .NET dataset.
            /// </summary>
            public bool Deleted;

            /// <summary>
            /// The alert time slots that this alert context is limited to.
            /// </summary>
            public List<AlertTimeSlot> AlertTimeSlots = new List<AlertTimeSlot>();

            /// <summary>
            /// Parameterless constructor needed for serialization.
            /// </summary>
            public AlertContext()
            {
            }

            /// <summary>
            /// Constructor, which initializes the data from the typed datarow.
            /// </summary>
            /// <param name="alertContext">The typed data row with the threshold definitions.</param>
            public AlertContext(AlertDefinitionDS.AlertContextRow alertContext)
            {
                // A null row leaves the defaults: no IDs, null strings and an empty time slot
                // list.
                if (alertContext != null) {
                    this.AlertCtxID = alertContext.AlertCtxID;

                    // Context and ClassName are read without null checks, so those columns are
                    // expected not to hold null.
                    this.Context = alertContext.Context;
                    this.ClassName = alertContext.ClassName;
                    this.Excluded = alertContext.Excluded;
                    this.IsRegex = alertContext.IsRegex;

                    this.AlertAttrID = alertContext.AlertAttrID;
                    this.LineNumber = alertContext.LineNumber;
                    this.Disabled = alertContext.Disabled;

                    foreach (var ts in alertContext.GetAlertTimeSlotRows()) {
                        this.AlertTimeSlots.Add(new AlertTimeSlot(ts));
                    }
                }
            }

            /// <summary>
            /// Sets up the typed data row based on the current instance's threshold definitions. 
            /// </summary>
            /// <param name="alertContext">The typed data row to set up based on the instance's threshold definitions.</param>
            public void UpdateTypedDataRow(AlertDefinitionDS.AlertContextRow alertContext)
            {
                if (alertContext == null) {
                    throw new ArgumentNullException(nameof(alertContext));
                }
                if (!this.AlertCtxID.HasValue) { // this is a new row
                    this.AlertCtxID = alertContext.AlertCtxID;
                }

                // For a new row the context takes the parent ID set on the row before this call.
                if (!this.AlertAttrID.HasValue) { // this is a new row
                    this.AlertAttrID = alertContext.AlertAttrID;
                }

                // ClassName is loaded but never written here, so a changed ClassName is not
                // stored.
                if (alertContext.Context != this.Context) {
                    alertContext.Context = this.Context; 
                }

                if (alertContext.Excluded != this.Excluded) {
                    alertContext.Excluded = this.Excluded;
                }

                if (alertContext.IsRegex != this.IsRegex) {
                    alertContext.IsRegex = this.IsRegex;
                }

                if (alertContext.LineNumber != this.LineNumber) {
                    alertContext.LineNumber = this.LineNumber;
                }

                if (alertContext.Disabled != this.Disabled) {
                    alertContext.Disabled = this.Disabled;
                }
            }
        }

        /// <summary>
        /// An alert time slot usage of an alert context of an alert attribute threshold definition.
        /// </summary>
        [Serializable]
        public class AlertTimeSlot
        {
            /// <summary>
            /// Gets or set the alert time slot ID.
            /// </summary>
            public int? AlertTmStID;

            /// <summary>
            /// Gets or sets the time slot.
            /// </summary>
            public short? TimeSlotID;

            /// <summary>
            /// Gets or sets the time slot name.
            /// </summary>
            public string TimeSlotName;

            /// <summary>
            /// Gets or set the alert context ID (in case of inserting a new alert time slot, this is the related alert context's alert context ID).
            /// </summary>
            public int? AlertCtxID;

            /// <summary>
            /// Gets or sets the line number.
            /// </summary>
            public int LineNumber;

            /// <summary>
            /// Gets or sets whether the alert time slot is disabled.
            /// </summary>
            public bool Disabled;

            /// <summary>
            /// Gets or sets the "what to do" instructions.
            /// </summary>
            public string WhatToDo;

            /// <summary>
            /// Gets or sets whether the alert time slot is deleted. This is needed for coordinating changes with the .NET dataset.
            /// </summary>
            public bool Deleted;

            /// <summary>
            /// The alert severities that this alert time slot is limited to.
            /// </summary>
            public List<AlertSeverity> AlertSeverities = new List<AlertSeverity>();

            /// <summary>
            /// Parameterless constructor needed for serialization.
            /// </summary>
            public AlertTimeSlot()
            {
            }

            /// <summary>
            /// Constructor, which initializes the data from the typed datarow.
            /// </summary>
            /// <param name="alertTimeSlot">The typed data row with the threshold definitions.</param>
            public AlertTimeSlot(AlertDefinitionDS.AlertTimeSlotRow alertTimeSlot)
            {
                // A null row leaves the defaults, with no time slot and an empty severity list.
                if (alertTimeSlot != null) {
                    this.AlertTmStID = alertTimeSlot.AlertTmStID;

                    if (!alertTimeSlot.IsTimeSlotIDNull())
                        this.TimeSlotID = alertTimeSlot.TimeSlotID;

                    if (!alertTimeSlot.IsTimeSlotNameNull())
                        this.TimeSlotName = alertTimeSlot.TimeSlotName;

                    this.AlertCtxID = alertTimeSlot.AlertCtxID;
                    this.LineNumber = alertTimeSlot.LineNumber;
                    this.Disabled = alertTimeSlot.Disabled;
                    // WhatToDo is read here and written back in UpdateTypedDataRow when it is set.
                    this.WhatToDo = alertTimeSlot.WhatToDo;

                    foreach (var asv in alertTimeSlot.GetAlertSeverityRows()) {
                        this.AlertSeverities.Add(new AlertSeverity(asv));
                    }
                }
            }

            /// <summary>
            /// Sets up the typed data row based on the current instance's threshold definitions. 
            /// </summary>
            /// <param name="alertTimeSlot">The typed data row to set up based on the instance's threshold definitions.</param>
            public void UpdateTypedDataRow(AlertDefinitionDS.AlertTimeSlotRow alertTimeSlot)
            {
                if (alertTimeSlot == null) {
                    throw new ArgumentNullException(nameof(alertTimeSlot));
                }
                if (!this.AlertTmStID.HasValue) { // this is a new row
                    this.AlertTmStID = alertTimeSlot.AlertTmStID;
                }

                // For a new row the time slot takes the parent context ID set on the row before
                // this call.
                if (!this.AlertCtxID.HasValue) { // this is a new row
                    this.AlertCtxID = alertTimeSlot.AlertCtxID;
                }

                // TimeSlotName follows TimeSlotID: both are cleared together, and the name is
                // copied only when the ID changes.
                if (!this.TimeSlotID.HasValue){
                    if (!alertTimeSlot.IsTimeSlotIDNull()) {
                        alertTimeSlot.SetTimeSlotIDNull();
                        alertTimeSlot.SetTimeSlotNameNull();
                    }
                } else if (alertTimeSlot.IsTimeSlotIDNull() || alertTimeSlot.TimeSlotID != this.TimeSlotID.Value) {
                    alertTimeSlot.TimeSlotID = this.TimeSlotID.Value;
                    alertTimeSlot.TimeSlotName = this.TimeSlotName;
                }

                if (alertTimeSlot.LineNumber != this.LineNumber) {
                    alertTimeSlot.LineNumber = this.LineNumber;
                }

                if (alertTimeSlot.Disabled != this.Disabled) {
                    alertTimeSlot.Disabled = this.Disabled;
                }

                if (this.WhatToDo != null && alertTimeSlot.WhatToDo != this.WhatToDo) {
                    alertTimeSlot.WhatToDo = this.WhatToDo;
                }
            }
        }

        /// <summary>
        /// An alert severity of an alert attribute threshold definition.
        /// </summary>
        [Serializable]
        public class AlertSeverity
        {
            /// <summary>
            /// Gets or sets the alert severity ID.
            /// </summary>
            public int? AlertSvrID;

            /// <summary>
            /// Gets or sets the severity.
            /// </summary>
            public short Severity;

            /// <summary>
            /// Gets or sets the set name.
            /// </summary>
            public string SetName = "";

            /// <summary>
            /// Gets or set the alert time slot ID (in case of inserting a new alert severity, this is the related alert time slot's alert time slot ID).
            /// </summary>
            public int? AlertTmStID;

            /// <summary>
            /// Gets or sets the operator.
            /// </summary>
            public ConditionOperator OperatorEnum;

            /// <summary>
            /// Gets or sets the threshold.
            /// </summary>
            public string Threshold;

            /// <summary>
            /// Gets or sets the extent.
            /// </summary>
            public int Extent = 1;

            /// <summary>
            /// Gets or sets the snooze.
            /// </summary>
            public int Snooze = 1;

            /// <summary>
            /// Gets or sets whether the alert severity is deleted. This is needed for coordinating changes with the .NET dataset.
            /// </summary>
            public bool Deleted;

            /// <summary>
            /// The users that should be notified for this alert threshold.
            /// </summary>
            public List<AlertUser> AlertUsers = new List<AlertUser>();

            /// <summary>
            /// Parameterless constructor needed for serialization.
            /// </summary>
            public AlertSeverity()
            {
            }

            /// <summary>
            /// Constructor, which initializes the data from the typed datarow.
            /// </summary>
            /// <param name="alertSeverity">The typed data row with the threshold definitions.</param>
            public AlertSeverity(AlertDefinitionDS.AlertSeverityRow alertSeverity)
            {
                // A null row leaves the defaults, including Extent and Snooze of 1 and an empty
                // SetName.
                if (alertSeverity != null) {
                    this.AlertSvrID = alertSeverity.AlertSvrID;

                    this.SetName = alertSeverity.SetName;
                    this.Severity = alertSeverity.Severity;
                    this.AlertTmStID = alertSeverity.AlertTmStID;
                    this.OperatorEnum = alertSeverity.OperatorEnum;
                    // Threshold is the only nullable column of a severity; the other columns are
                    // read directly.
                    if (!alertSeverity.IsThresholdNull()) 
                        this.Threshold = alertSeverity.Threshold;
                    this.Extent = alertSeverity.Extent;
                    this.Snooze = alertSeverity.Snooze;

                    foreach (var au in alertSeverity.GetAlertUserRows()) {
                        this.AlertUsers.Add(new AlertUser(au));
                    }
                }
            }

            /// <summary>
            /// Sets up the typed data row based on the current instance's threshold definitions. 
            /// </summary>
            /// <param name="alertSeverity">The typed data row to set up based on the instance's threshold definitions.</param>
            public void UpdateTypedDataRow(AlertDefinitionDS.AlertSeverityRow alertSeverity)
            {
                if (alertSeverity == null) {
                    throw new ArgumentNullException(nameof(alertSeverity));
                }
                if (!this.AlertSvrID.HasValue) { // this is a new row
                    this.AlertSvrID = alertSeverity.AlertSvrID;
                }

                // For a new row the severity takes the parent time slot ID set on the row before
                // this call.
                if (!this.AlertTmStID.HasValue) { // this is a new row
                    this.AlertTmStID = alertSeverity.AlertTmStID;
                }

                if (alertSeverity.SetName != this.SetName) {
                    alertSeverity.SetName = this.SetName;
                }

                if (alertSeverity.Severity != this.Severity) {
                    alertSeverity.Severity = this.Severity;
                }

                if (alertSeverity.OperatorEnum != this.OperatorEnum) {
                    alertSeverity.OperatorEnum = this.OperatorEnum;
                }

                // A null Threshold clears the column; otherwise it is written only when the column
                // is null or holds a different string.
                if (this.Threshold == null) {
                    if (!alertSeverity.IsThresholdNull()) {
                        alertSeverity.SetThresholdNull();
                    }
                } else if (alertSeverity.IsThresholdNull() || alertSeverity.Threshold != this.Threshold) {
                    alertSeverity.Threshold = this.Threshold;
                }

                if (alertSeverity.Extent != this.Extent) {
                    alertSeverity.Extent = this.Extent;
                }

                if (alertSeverity.Snooze != this.Snooze) {
                    alertSeverity.Snooze = this.Snooze;
                }
            }
        }

        /// <summary>
        /// An alert user / group of an alert attribute threshold definition.
        /// </summary>
        [Serializable]
        public class AlertUser
        {
            /// <summary>
            /// Gets or set the alert user ID.
            /// </summary>
            public int? AlertUserID;

            /// <summary>
            /// Gets or set the alert severity ID (in case of inserting a new alert user, this is the related alert severity's alert severity ID).
            /// </summary>
            public int? AlertSvrID;

            /// <summary>
            /// Gets or sets the contact method.
            /// </summary>
            public string ContactMethod = "None";

            /// <summary>
            /// Gets or sets the username.
            /// </summary>
            public string Username = "";

            /// <summary>
            /// Gets or sets the email address.
            /// </summary>
            public string EmailAddress = "";

            /// <summary>
            /// Gets or sets the alert group ID.
            /// </summary>
            public int? AlertGroupID;

            /// <summary>
            /// Gets or sets whether the alert user is disabled.
            /// </summary>
            public bool Disabled;

            /// <summary>
            /// Gets or sets the name of the user alert group if this is a group alert.
            /// </summary>
            public string GroupName;

            /// <summary>
            /// Gets or sets whether the alert user is deleted. This is needed for coordinating changes with the .NET dataset.
            /// </summary>
            public bool Deleted;

            /// <summary>
            /// Parameterless constructor needed for serialization.
            /// </summary>
            public AlertUser()
            {
            }

            /// <summary>
            /// Constructor, which initializes the data from the typed datarow.
            /// </summary>
            /// <param name="alertUser">The typed data row with the threshold definitions.</param>
            public AlertUser(AlertDefinitionDS.AlertUserRow alertUser)
            {
                // A null row leaves the defaults: contact method "None" and empty username and
                // email.
                if (alertUser != null) {
                    this.AlertUserID = alertUser.AlertUserID;
                    this.AlertSvrID = alertUser.AlertSvrID;
                    this.ContactMethod = alertUser.ContactMethod;
                    // AlertGroupID is nullable, so it is tested before being read; the block below
                    // sets the same value again.
                    this.AlertGroupID = alertUser.IsAlertGroupIDNull() ? null : (int?)alertUser.AlertGroupID;
                    this.Username = alertUser.Username;
                    this.EmailAddress = alertUser.EmailAddress;

                    if (!alertUser.IsAlertGroupIDNull()) {
                        this.AlertGroupID = alertUser.AlertGroupID;
                        // GroupName is read only when a group ID is present, so a user without a
                        // group always has a null GroupName.
                        if (!alertUser.IsGroupNameNull()) {
                            this.GroupName = alertUser.GroupName;
                        }
                    }
                    this.Disabled = alertUser.Disabled;
                }
            }

            /// <summary>
            /// Sets up the typed data row based on the current instance's threshold definitions. 
            /// </summary>
            /// <param name="alertUser">The typed data row to set up based on the instance's threshold definitions.</param>
            public void UpdateTypedDataRow(AlertDefinitionDS.AlertUserRow alertUser)
            {
                if (alertUser == null) {
                    throw new ArgumentNullException(nameof(alertUser));
                }
                if (!this.AlertUserID.HasValue) { // this is a new row
                    this.AlertUserID = alertUser.AlertUserID;
                }

                // For a new row the user takes the parent severity ID set on the row before this
                // call.
                if (!this.AlertSvrID.HasValue) { // this is a new row
                    this.AlertSvrID = alertUser.AlertSvrID;
                }

                if (alertUser.ContactMethod != this.ContactMethod) {
                    alertUser.ContactMethod = this.ContactMethod;
                }

                if (alertUser.Username != this.Username) {
                    alertUser.Username = this.Username;
                }

                if (alertUser.EmailAddress != this.EmailAddress) {
                    alertUser.EmailAddress = this.EmailAddress;
                }

                // GroupName is not written back; only the group ID is stored for the user.
                if (this.AlertGroupID == null) {
                    if (!alertUser.IsAlertGroupIDNull()) {
                        alertUser.SetAlertGroupIDNull();
                    }
                } else if (alertUser.IsAlertGroupIDNull() || alertUser.AlertGroupID != this.AlertGroupID.Value) {
                    alertUser.AlertGroupID = this.AlertGroupID.Value; 
                }

                if (alertUser.Disabled != this.Disabled) {
                    alertUser.Disabled = this.Disabled;
                }
            }
        }
    }
}
