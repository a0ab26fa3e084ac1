using System;
using System.Collections.Generic;
using AutoMapper;
using AutoMapper.Configuration;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Server.Models.Dto;
using Xunit;

namespace Melverix.Linkup.Tests.Shell
{
    /// <summary>
    /// In the Core collection: a SessionContext it maps reads ServiceUnity and ApiUnity when built,
    /// and ApiUnity keeps for the whole run the ApiRequestService there is when it is first used.
    /// </summary>
    [Collection(CoreTestHost.Collection)]
    public class LinkupMappingProfileTests
    {
        /// <summary>
        /// The mapper as App.RegisterTypes builds it maps what each module's API wrapper returns
        /// (the profile is internal to the Shell; it is made as the Shell makes it).
        /// </summary>
        [Fact]
        public void MapperMapsEachModulesServerDataIntoItsModel()
        {
            var expr = new MapperConfigurationExpression();
            var profileType = Type.GetType("LinkupMappings.LinkupMappingProfile, Melverix.Linkup.Client.Shell", true);
            expr.AddProfile((Profile)Activator.CreateInstance(profileType, true));
            var mapper = new MapperConfiguration(expr).CreateMapper();
            var id = Guid.NewGuid();

            // Session and History
            Assert.Equal(id, mapper.Map<SessionContext>(new SessionContextDto { Id = id }).Id);
            Assert.Equal(id, mapper.Map<List<DialogMessageShowDto>>(new List<DialogMessageOutDto> { new DialogMessageOutDto { SessionId = id } })[0].SessionId);
            // QuicklyReply: categories with their items
            var categories = mapper.Map<List<QuicklyReplyCategoryAndItem>>(new List<QuicklyReplyCategoryAndItemOutDto>
            {
                new QuicklyReplyCategoryAndItemOutDto { Name = "c", QuicklyReply = new List<QuicklyReplyItemOutDto> { new QuicklyReplyItemOutDto { Name = "i" } } }
            });
            Assert.Equal("i", categories[0].QuicklyReply[0].Name);
            // Robot: item tree
            var robot = mapper.Map<List<RobotItemAndChildren>>(new List<RobotItemAndChildrenOutDto>
            {
                new RobotItemAndChildrenOutDto { Title = "p", Children = new List<RobotItemAndChildrenOutDto> { new RobotItemAndChildrenOutDto { Title = "c" } } }
            });
            Assert.Equal("c", robot[0].Children[0].Title);
            // SiteSettings and StaffPersonalSettings
            Assert.Equal(id, mapper.Map<SiteSettings_WebChatMisc>(new SiteSettings_WebChatMiscOutDto { SiteId = id }).SiteId);
            Assert.True(mapper.Map<StaffPersonalSettings_Remind>(new StaffPersonalSettings_RemindOutDto { NewCustomer_Sound = true }).NewCustomer_Sound);
        }
    }
}
