/*
 * A lazily created Synchronizer that registers four codons loading startup data: site settings and
 * customer UI languages, skill group settings and lists, staff contexts, and customer contexts
 * with their sessions. Each codon's Action calls ApiUnity endpoints in sequence and maps the DTOs
 * with AutoMapper into the client services. It then calls Complete, or calls OnError with the
 * codon and message on the first failed call. The base class's action, complete and error
 * callbacks are turned into Prism EventAggregator events. Customer loading resolves staff ids
 * through StaffContextService, which the staff codon fills and which is registered before it.
 */
using System.Collections.Generic;
using AutoMapper;
using Prism.Events;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Core
{
    public class LoaderSynchronizer : Synchronizer
    {
        private static LoaderSynchronizer _Instance;
        private SynchronizeCodon getConfigCodon;
        private SynchronizeCodon getSkillGroupCodon;
        private SynchronizeCodon getCustomerCodon;
        private SynchronizeCodon getStaffCodon;
        public static LoaderSynchronizer Instance
        {
            get
            {
                // Created on first access; the constructor registers every codon, so that first
                // access builds the whole pipeline.
                if (_Instance == null)
                {
                    _Instance = new LoaderSynchronizer();
                }
                return _Instance;
            }
        }
        private IEventAggregator EventAggregator = ServiceUnity.EventAggregator;
        private IMapper Mapper = ServiceUnity.Mapper;
        private LocalContextService LocalContextService = ServiceUnity.LocalContextService;
        private SessionContextService SessionContextService = ServiceUnity.SessionService;
        private StaffContextService StaffContextService = ServiceUnity.StaffContext;
        private CustomerContextService CustomerContextService = ServiceUnity.CustomerContext;
        private SkillGroupService SkillGroupService = ServiceUnity.SkillGroup;
        private ApiUnity ApiUnity = ApiUnity.Instance;

        private LoaderSynchronizer()
        {
            OnInit();

            // Assigned before any codon is registered, so progress, completion and errors all
            // reach the EventAggregator.
            this.ActionEvent = LoaderSynchronizer_ActionEvent;
            this.Complete = LoaderSynchronizer_Complete;
            this.Error = LoaderSynchronizer_Error;

            // The codon label comes from the ShellLanguage resources.
            getConfigCodon = new SynchronizeCodon(ShellLanguage.Current.LoaderSynchronizer_GetConfig);
            getConfigCodon.Action = delegate ()
            {
                // The three calls run in order; the first that fails reports OnError and returns
                // without Complete, so the later calls in this codon are skipped.
                var result_CustomerFillInFieldBeforeStart = ApiUnity.Site.GetSiteSettings_CustomerFillInFieldBeforeStart();
                if (!result_CustomerFillInFieldBeforeStart.Successful)
                {
                    OnError(this.getConfigCodon, result_CustomerFillInFieldBeforeStart.Message);
                    return;
                }
                this.LocalContextService.SiteSettings_CustomerFillInFieldBeforeStart = Mapper.Map<SiteSettings_CustomerFillInFieldBeforeStart>(result_CustomerFillInFieldBeforeStart.NormalResult.Data);

                var result_WebPagePlugIn = ApiUnity.Site.GetSiteSettings_WebPagePlugIn();
                if (!result_WebPagePlugIn.Successful)
                {
                    OnError(this.getConfigCodon, result_WebPagePlugIn.Message);
                    return;
                }
                this.LocalContextService.SiteSettings_WebPagePlugIn = Mapper.Map<SiteSettings_WebPagePlugIn>(result_WebPagePlugIn.NormalResult.Data);

                GetListDataArgs customerUILanguageArgs = new GetListDataArgs();
                // A single page of up to 100 entries is requested; languages beyond the first 100
                // are not loaded.
                customerUILanguageArgs.PagingInfo.PageSize = 100;
                customerUILanguageArgs.PagingInfo.CurrentPage = 1;

                var result_CustomerUILanguage = ApiUnity.Language.GetCustomerUILanguageList(customerUILanguageArgs);
                if (!result_CustomerUILanguage.Successful)
                {
                    OnError(this.getConfigCodon, result_CustomerUILanguage.Message);
                    return;
                }

                // Data.Data is the item list inside the paged result.
                LanguagesSettingsHelper.Instance.CustomerUILanguageList = Mapper.Map<List<CustomerUILanguage>>(result_CustomerUILanguage.NormalResult.Data.Data);

                this.getConfigCodon.Complete();
            };
            this.Register(getConfigCodon);

            this.getSkillGroupCodon = new SynchronizeCodon(ShellLanguage.Current.LoaderSynchronizer_GetSillset);
            this.getSkillGroupCodon.Action = delegate ()
            {
                var result_Settings = ApiUnity.SkillGroup.GetSkillGroupSettings();
                if (!result_Settings.Successful)
                {
                    OnError(this.getSkillGroupCodon, result_Settings.Message);
                    return;
                }
                this.SkillGroupService.Settings = Mapper.Map<SkillGroupSettings>(result_Settings.NormalResult.Data);

                // The full skill group and staff list is fetched only when skill groups are
                // enabled; otherwise SkillGroupList is not set here.
                if (this.SkillGroupService.Settings.Enabled)
                {
                    var result_SkillGroup = ApiUnity.SkillGroup.GetAllSkillGroupAndStaffList();
                    if (!result_SkillGroup.Successful)
                    {
                        OnError(this.getSkillGroupCodon, result_SkillGroup.Message);
                        return;
                    }
                    var list = Mapper.Map<List<SkillGroupAndStaff>>(result_SkillGroup.NormalResult.Data);
                    this.SkillGroupService.SkillGroupList = list;

                }



                this.getSkillGroupCodon.Complete();
            };
            this.Register(getSkillGroupCodon);

            this.getStaffCodon = new SynchronizeCodon(ShellLanguage.Current.LoaderSynchronizer_GetStaff);
            this.getStaffCodon.Action = delegate ()
            {
                var result = ApiUnity.StaffContext.GetStaffContextList();
                if (!result.Successful)
                {
                    OnError(this.getStaffCodon, result.Message);
                    return;
                }

                var list = Mapper.Map<List<StaffContext>>(result.NormalResult.Data);
                // Every staff context is registered. The one whose Staff.Id equals the local
                // StaffId also becomes LocalContextService.StaffContext, which the customer codon
                // compares against.
                foreach (var staffContext in list)
                {
                    StaffContextService.AddStaffContext(staffContext);

                    if (this.LocalContextService.StaffId == staffContext.Staff.Id)
                    {
                        this.LocalContextService.StaffContext = staffContext;
                    }
                }
                this.getStaffCodon.Complete();
            };
            this.Register(getStaffCodon);

            this.getCustomerCodon = new SynchronizeCodon(ShellLanguage.Current.LoaderSynchronizer_GetCustomer);
            this.getCustomerCodon.Action = delegate ()
            {
                var result = ApiUnity.CustomerContext.GetCustomerContextList();
                if (!result.Successful)
                {
                    OnError(this.getCustomerCodon, result.Message);
                    return;
                }


                foreach (var customerContagxtDto in result.NormalResult.Data)
                {
                    // Each DTO yields a customer context and its session context, linked to each
                    // other in both directions.
                    var customerContext = Mapper.Map<CustomerContext>(customerContagxtDto);
                    var sessionContextDto = customerContagxtDto.SessionContext;
                    var sessionContext = Mapper.Map<SessionContext>(customerContagxtDto.SessionContext);
                    sessionContext.CustomerContext = customerContext;
                    customerContext.SessionContext = sessionContext;
                    // When StaffId or TransferTargetStaffId names staff that StaffContextService
                    // does not hold, continue skips the whole customer, so neither its session nor
                    // the customer is added.
                    if (sessionContextDto.StaffId.HasValue)
                    {
                        var staffContext = this.StaffContextService.GetStaffContext(sessionContextDto.StaffId.Value);
                        if (staffContext == null)
                        {
                            continue;
                        }
                        sessionContext.StaffContext = staffContext;
                    }
                    if (sessionContextDto.TransferTargetStaffId.HasValue)
                    {
                        var staffContext = this.StaffContextService.GetStaffContext(sessionContextDto.TransferTargetStaffId.Value);
                        if (staffContext == null)
                        {
                            continue;
                        }
                        sessionContext.TransferTargetStaffContext = staffContext;
                    }


                    // Each listed staff id is resolved and appended. When one of them is the local
                    // staff, the customer's history sessions and the session's dialog messages are
                    // loaded as well.
                    if (sessionContextDto.StaffContextList != null && sessionContextDto.StaffContextList.Count > 0)
                    {
                        foreach (var staffId in sessionContextDto.StaffContextList)
                        {
                            var staffContext = this.StaffContextService.GetStaffContext(staffId);
                            sessionContext.StaffContextList.Add(staffContext);
                            // Reference comparison with the context the staff codon stored in
                            // LocalContextService.
                            if (staffContext == LocalContextService.StaffContext)
                            {
                                sessionContext.CustomerContext.LoadHistorySession();
                                sessionContext.LoadDialogMessage();
                            }
                        }
                    }

                    // Session and customer are registered only after all staff links above have
                    // been resolved.
                    SessionContextService.AddSession(sessionContext);
                    CustomerContextService.AddCustomerContext(customerContext);
                }
                this.getCustomerCodon.Complete();
            };
            this.Register(getCustomerCodon);
        }

        private void OnInit()
        {
        }

        private void LoaderSynchronizer_ActionEvent(object sender, SynchronizerEventArgs e)
        {
            // Each codon action publishes a SynchronizeEvent carrying that codon, which
            // subscribers can use to show progress.
            EventAggregator.GetEvent<SynchronizeEvent>().Publish(new SynchronizeEventArgs(e.Codon));
        }

        private void LoaderSynchronizer_Complete(object sender, System.EventArgs e)
        {
            // Published once the synchronizer reports that all codons are complete.
            EventAggregator.GetEvent<LoaderSynchronizeCompleteEvent>().Publish();
        }

        private void LoaderSynchronizer_Error(object sender, SynchronizerErrorEventArgs e)
        {
            // Error arguments are forwarded unchanged to LoaderSynchronizeErrorEvent subscribers.
            EventAggregator.GetEvent<LoaderSynchronizeErrorEvent>().Publish(e);
        }
    }
}
