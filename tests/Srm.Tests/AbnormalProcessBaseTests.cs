using System;
using Srm.Model.DTO.AbnormalProcess;
using Xunit;

namespace Srm.Tests
{
    public class AbnormalProcessBaseTests
    {
        [Fact]
        public void AuditStateMachine()
        {
            SuspendSchooling s = SuspendSchooling.CreateSuspendSchooling();
            Assert.Equal(AbnormalProcessStatus.NotAuditStatus, s.Status);
            Assert.False(s.CancelAudit());
            Assert.True(s.Audit(7, false, "no"));
            Assert.Equal(AbnormalProcessStatus.DisagreeStatus, s.Status);
            Assert.False(s.Cancel());
            Assert.False(s.Audit(7, true, "again"));
            Assert.True(s.CancelAudit());
            Assert.True(s.Audit(7, true, "yes"));
            Assert.Equal(AbnormalProcessStatus.AgreeStatus, s.Status);
            Assert.Equal(7, s.AuditAccountId);
            Assert.True(s.CancelAudit());
            Assert.True(s.Cancel());
            Assert.Equal(AbnormalProcessStatus.CancelStatus, s.Status);
            Assert.False(s.Audit(7, true, "late"));
        }
    }
}
