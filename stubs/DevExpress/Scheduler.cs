// Stand-in for the DevExpress scheduler (no version is served): the localizer base classes and string ids that the
// portal's localizers override, and an ASPxScheduler that renders plainly: the appointments that its data source
// selects, each with a delete link (the data source's delete command), and a small form that adds one (its insert
// command). The scheduler reads the data source's fields by the names that its Storage.Appointments.Mappings give.
namespace DevExpress.Utils.Localization
{
    using DevExpress.Utils.Localization.Internal;

    /// <summary>Localized strings by id; the active localizer of T is the one that its provider holds.</summary>
    public class XtraLocalizer<T> where T : struct
    {
        [System.ThreadStatic] // per thread, so each request renders with the localizer it set
        private static DefaultActiveLocalizerProvider<T> provider;

        public static XtraLocalizer<T> Active
        {
            get { return provider == null ? null : provider.Localizer; }
            set { provider = new DefaultActiveLocalizerProvider<T>(value); }
        }

        public static void SetActiveLocalizerProvider(DefaultActiveLocalizerProvider<T> value)
        {
            provider = value;
        }

        /// <summary>The id's own name, for an id that a localizer gives no text.</summary>
        public virtual string GetLocalizedString(T id)
        {
            // The base gives the id's name, e.g. "DayPlural", where DevExpress's localizers give
            // built-in English text for each id.
            return id.ToString();
        }
    }
}

namespace DevExpress.Utils.Localization.Internal
{
    public class DefaultActiveLocalizerProvider<T> where T : struct
    {
        public DefaultActiveLocalizerProvider(XtraLocalizer<T> localizer)
        {
            Localizer = localizer;
        }

        public XtraLocalizer<T> Localizer { get; private set; }
    }
}

namespace DevExpress.XtraScheduler.Localization
{
    using DevExpress.Utils.Localization;

    public class SchedulerLocalizer : XtraLocalizer<SchedulerStringId>
    {
        /// <summary>The active localizer's text for the id.</summary>
        public static string GetString(SchedulerStringId id)
        {
            return (Active ?? new SchedulerLocalizer()).GetLocalizedString(id);
        }

        /// <summary>The English caption of the delete command that the scheduler shows; the id's name for the others.</summary>
        public override string GetLocalizedString(SchedulerStringId id)
        {
            // DevExpress's SchedulerLocalizer gives English text for every id, so any caption here
            // other than Delete shows as a name such as "DropDownMenu_ActionNewReservation" unless
            // the active localizer overrides it.
            return id == SchedulerStringId.DropDownMenu_ActionDelete ? "Delete" : base.GetLocalizedString(id);
        }
    }

    public enum SchedulerStringId
    {
        AppointmentType_Anniversary, AppointmentType_Birthday, AppointmentType_Business, AppointmentType_Important,
        AppointmentType_MustAttend, AppointmentType_Needsreview, AppointmentType_Normal, AppointmentType_Personal,
        AppointmentType_Phonecall, AppointmentType_Travel, AppointmentType_Vacation, DayPlural, DaySingular, DaysPlural,
        DropDownMenu_ActionDelete, DropDownMenu_ActionNewRecurringAppointment, DropDownMenu_ActionNewReservation,
        DropDownMenu_ActionOpen, HourPlural, HourSingular, HoursPlural, MinutePlural, MinuteSingular, MinutesPlural,
        MinutesSingular, MonthPlural, MonthsPlural, PrintLabel1_Format, PrintLabel1_Format0, PrintStatus_Option10,
        PrintStatus_Option15, PrintStatus_Option20, PrintStatus_Option30, PrintStatus_Option5, PrintStatus_Option6,
        PrintStatus_Option60, RecordState_AllDay, SchedulerCommandGroup_TimeScaleVisibility,
        SchedulerCommandGroup_ViewActions, Search_Results_Title_All, Starus_Busy, SubjectLabel_Format, WeekPlural,
        WeekSingular, WeeksPlural, XtraSchedulerEditAppointmentForm_RecurrencePattern,
        XtraSchedulerEditAppointmentForm_RemindBeforeFormat, XtraSchedulerInplaceEditor_Copy,
        XtraSchedulerInplaceEditor_ReminderMessageFormat, XtraSchedulerInplaceEditor_ReminderMessageFormat0,
        XtraSchedulerLabelStringTable_0, XtraSchedulerLabelStringTable_1, XtraSchedulerLabelStringTable_2,
        XtraSchedulerLabelStringTable_3, XtraSchedulerLabelStringTable_5, XtraSchedulerLabelStringTable_6,
        XtraSchedulerLabelStringTable_7, XtraSchedulerLabelStringTable_8, XtraSchedulerLabelStringTable_9,
        XtraSchedulerStringTable_75, XtraSchedulerStringTable_76, XtraSchedulerStringTable_77, XtraSchedulerStringTable_78,
        XtraSchedulerStringTable_79, XtraSchedulerStringTable_80, XtraSchedulerStringTable_81,
        XtraSchedulerToolTip_NavigateDateCaption, XtraSchedulerToolTip_NavigateDate_Text,
        XtraSchedulerToolTip_NavigateToday, XtraSchedulerUICommandId_BeginSearch,
        XtraSchedulerUICommandId_ChangeAppointmentStatusMenu, XtraSchedulerUICommandId_ChangeAppointmentTypeMenu,
        XtraSchedulerUICommandId_DeleteAllEvents, XtraSchedulerUICommandId_DeleteAppointment,
        XtraSchedulerUICommandId_EditAppointments, XtraSchedulerUICommandId_ShowDayView,
        XtraSchedulerUICommandId_ShowDayView_Resources, XtraSchedulerUICommandId_ShowFullMonthView,
        XtraSchedulerUICommandId_ShowFullMonthView_Resources, XtraSchedulerUICommandId_ShowFullWeek,
        XtraSchedulerUICommandId_ShowTimelineView, XtraSchedulerUICommandId_ShowTimelineView_Day,
        XtraSchedulerUICommandId_ShowTimelineView_Resources, XtraSchedulerUICommandId_ShowWeekView,
        XtraSchedulerUICommandId_ShowWeekView_Day, XtraSchedulerUICommandId_ShowWeekView_Resources,
        XtraSchedulerUICommandId_ShowWorkWeekView, XtraSchedulerUICommandId_ShowWorkWeekView_Day,
        XtraSchedulerUICommandId_ShowWorkWeekView_Resources, XtraSchedulerUICommandId_TimeScaleVisibility_0,
        XtraSchedulerUICommandId_TimeScaleVisibility_0_TitleString, XtraSchedulerUICommandId_TimeScaleVisibility_1,
        XtraSchedulerUICommandId_TimeScaleVisibility_10, XtraSchedulerUICommandId_TimeScaleVisibility_2,
        XtraSchedulerUICommandId_TimeScaleVisibility_4, XtraSchedulerUICommandId_TimeScaleVisibility_5,
        XtraSchedulerUICommandId_TimeScaleVisibility_8, XtraSchedulerUICommandId_TimeScaleVisibility_MenuItem,
        XtraScheduler_XtraSchedulerStringTable_19, XtraScheduler_XtraSchedulerStringTable_20,
        XtraScheduler_XtraSchedulerStringTable_21, XtraScheduler_XtraSchedulerStringTable_22, YearPlural, YearsPlural
    }
}

namespace DevExpress.Web.ASPxScheduler.Localization
{
    using DevExpress.Utils.Localization;

    public class ASPxSchedulerLocalizer : XtraLocalizer<ASPxSchedulerStringId>
    {
    }

    public enum ASPxSchedulerStringId
    {
        DayButtonCaption, DayCountFormat, DeleteAppointmentCaption, DetailInformationLink, Error, EveryCountFormat,
        EveryWorkDay, GoToDateFormCaption, Information, LoadVSDXFailedFormat, MonthCountFormat,
        OccurenceConfirmDeleteTextFormat, OccurenceFromLabelText, OccurenceFromRadioButtonText, OpenRecurringAppointment,
        PressEscToCancel, PropertiesFormAllDayEventCheckBoxText, PropertiesFormButtonCancelText,
        PropertiesFormButtonDeleteText, PropertiesFormButtonDismissLabelText, PropertiesFormButtonDismissLabelToolTip,
        PropertiesFormButtonOkText, PropertiesFormButtonSnoozeLabelText, PropertiesFormConfirmDeleteOccurrenceTextFormat,
        PropertiesFormConfirmOpenForm, PropertiesFormDateLabelText, PropertiesFormEndTimeLabelText,
        PropertiesFormLabelText, PropertiesFormLocationLabelText, PropertiesFormOccurrenceOccurenceSeries,
        PropertiesFormOpenAsFullEvent, PropertiesFormRecurrenceCaption, PropertiesFormReminderLabelText,
        PropertiesFormResourceLabelText, PropertiesFormSaveAndCloseButtonText, PropertiesFormSeriesOccurenceSeries,
        PropertiesFormShowTimeAsLabelText, PropertiesFormSnoozeRemindTextFormat, PropertiesFormStartTimeLabelText,
        PropertiesFormTimeZoneLabelText, PropertiesFormTopicLabelText, RangeControlEndByFormat, RangeControlNoEndDate,
        RangeControlOccurrencesAfterTextFormat, RecurrEveryTextFormat, RecurrenceMenuItemTextFormat,
        RecurrencePatternControlDailyTextFormat, RecurrencePatternControlGoBackButton,
        RecurrencePatternControlGoForwardButton, RecurrencePatternControlGoToDateButton,
        RecurrencePatternControlMonthlyTextFormat, RecurrencePatternControlTodayButton,
        RecurrencePatternControlWeeklyTextFormat, RecurrencePatternControlYearlyTextFormat, ShowMore, Warning,
        WeekOfMonthControlCaption
    }
}

namespace DevExpress.Web.ASPxScheduler
{
    using System;
    using System.Collections.Specialized;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using DevExpress.Web.ASPxScheduler.Controls;
    using DevExpress.XtraScheduler.Localization;

    /// <summary>The data source's field of each appointment property.</summary>
    public class AppointmentMappings
    {
        public string AppointmentId { get; set; }
        public string Subject { get; set; }
        public string Start { get; set; }
        public string End { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
    }

    public class ASPxAppointmentStorage
    {
        private readonly AppointmentMappings mappings = new AppointmentMappings();

        public AppointmentMappings Mappings { get { return mappings; } }
    }

    public class ASPxSchedulerStorage
    {
        private readonly ASPxAppointmentStorage appointments = new ASPxAppointmentStorage();

        public ASPxAppointmentStorage Appointments { get { return appointments; } }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class ASPxScheduler : CompositeControl, IPostBackEventHandler
    {
        private readonly ASPxSchedulerStorage storage = new ASPxSchedulerStorage();

        /// <summary>The ID of the data source beside the scheduler that selects, inserts and deletes appointments.</summary>
        public string AppointmentDataSourceID { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ASPxSchedulerStorage Storage { get { return storage; } }

        private AppointmentMappings Mappings { get { return storage.Appointments.Mappings; } }

        private DataSourceView View
        {
            get { return ((IDataSource)NamingContainer.FindControl(AppointmentDataSourceID)).GetView(""); }
        }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        protected override void CreateChildControls()
        {
            Controls.Add(new AppointmentForm(this) { ID = "AppointmentForm" });
        }

        /// <summary>Adds an appointment through the data source's insert command; its errors are thrown.</summary>
        internal void InsertAppointment(string subject, DateTime start, DateTime end, string location, string description)
        {
            var values = new OrderedDictionary { { Mappings.Subject, subject }, { Mappings.Start, start }, { Mappings.End, end },
                { Mappings.Location, location }, { Mappings.Description, description } };
            View.Insert(values, (affected, error) => false);
        }

        /// <summary>The delete link of an appointment: the argument is its id.</summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            Page.ClientScript.ValidateEvent(UniqueID, eventArgument);
            View.Delete(new OrderedDictionary { { Mappings.AppointmentId, eventArgument } }, null, (affected, error) => false);
        }

        /// <summary>
        /// A flat table of every row that the data source selects, with no date range, views or
        /// in-place editing, unlike the DevExpress scheduler, which draws day, week and month views
        /// on the client.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "appointments");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (string caption in new[] { "Subject", "Start", "End", "Location", "Description", "" })
                RenderCell(writer, HtmlTextWriterTag.Th, caption);
            writer.RenderEndTag();
            View.Select(DataSourceSelectArguments.Empty, data =>
            {
                foreach (object row in data)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    // The format applies to the dates; text is written as it is.
                    foreach (string field in new[] { Mappings.Subject, Mappings.Start, Mappings.End, Mappings.Location, Mappings.Description })
                        RenderCell(writer, HtmlTextWriterTag.Td, DataBinder.GetPropertyValue(row, field, "{0:yyyy-MM-dd HH:mm}"));
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    string id = DataBinder.GetPropertyValue(row, Mappings.AppointmentId, "{0}");
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, id, true));
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.WriteEncodedText(SchedulerLocalizer.GetString(SchedulerStringId.DropDownMenu_ActionDelete));
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                }
            });
            writer.RenderEndTag();
            base.RenderContents(writer);
        }

        private static void RenderCell(HtmlTextWriter writer, HtmlTextWriterTag tag, string text)
        {
            writer.RenderBeginTag(tag);
            writer.WriteEncodedText(text);
            writer.RenderEndTag();
        }
    }
}

namespace DevExpress.Web.ASPxScheduler.Controls
{
    using System;
    using System.Globalization;
    using System.Web.UI.WebControls;
    using DevExpress.XtraScheduler.Localization;

    /// <summary>The scheduler's form for a new appointment (start and end typed as yyyy-MM-dd HH:mm), emptied once it is added.</summary>
    public class AppointmentForm : CompositeControl
    {
        private readonly ASPxScheduler scheduler;
        private readonly TextBox subject = new TextBox { ID = "Subject" };
        private readonly TextBox start = new TextBox { ID = "Start" };
        private readonly TextBox end = new TextBox { ID = "End" };
        private readonly TextBox location = new TextBox { ID = "Location" };
        private readonly TextBox description = new TextBox { ID = "Description" };

        public AppointmentForm(ASPxScheduler scheduler)
        {
            this.scheduler = scheduler;
        }

        protected override void CreateChildControls()
        {
            var boxes = new[] { subject, start, end, location, description };
            foreach (TextBox box in boxes)
            {
                Controls.Add(new Label { Text = box.ID, AssociatedControlID = box.ID });
                Controls.Add(box);
            }
            var add = new Button { ID = "Add", Text = SchedulerLocalizer.GetString(SchedulerStringId.DropDownMenu_ActionNewReservation), CausesValidation = false };
            add.Click += (sender, e) =>
            {
                scheduler.InsertAppointment(subject.Text, Parse(start.Text), Parse(end.Text), location.Text, description.Text);
                foreach (TextBox box in boxes)
                    box.Text = "";
            };
            Controls.Add(add);
        }

        private static DateTime Parse(string text)
        {
            // After trimming, start and end must match yyyy-MM-dd HH:mm exactly; other text, even
            // the same time without the minutes, throws FormatException out of the Add click,
            // where the DevExpress appointment form picks dates with date editors.
            return DateTime.ParseExact(text.Trim(), "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        }
    }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>Only for the namespace, which HR/Queries.aspx.cs imports without using anything of it.</summary>
    public class PrintingSystem
    {
    }
}
