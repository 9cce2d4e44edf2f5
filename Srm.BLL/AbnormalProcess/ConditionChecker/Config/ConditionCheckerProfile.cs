/*
 * Reads the abnormalProcessConditionCheckerSettings section once per profile and turns its
 * transfer checker entries into new checker objects, one per entry, in configuration order.
 */
using System;
using System.Collections.Generic;
using Gxi.Config;

namespace Srm.BLL.AbnormalProcess.ConditionChecker.Config
{
    public class ConditionCheckerProfile
    {
        private ConditionCheckerSettings _settings = null;
        private readonly string SECTION_NAME = "abnormalProcessConditionCheckerSettings";

        public ConditionCheckerProfile()
        {
            _settings = ConfigHelper<ConditionCheckerSettings>.GetSection(SECTION_NAME);
        }

        public ConditionCheckerSettings Settings
        {
            get { return _settings; }
        }

        public List<ITransferConditionChecker> GetTransferConditionCheckers()
        {
            List<ITransferConditionChecker> checkers = new List<ITransferConditionChecker>();
            foreach (TransferConditionCheckerData data in this._settings.TransferConditionCheckers)
            {
                // Type.GetType gives null for an unresolvable name and CreateInstance then throws;
                // each type needs a public parameterless constructor and must implement
                // ITransferConditionChecker, or the cast throws.
                Type theType = Type.GetType(data.Type);
                checkers.Add((ITransferConditionChecker)Activator.CreateInstance(theType));
            }
            return checkers;
        }
    }
}
