/*
 * Caches a trial expiration date per machine in an encrypted file named after MachineId. A new
 * record copies the MachineId of an existing one, sets the product id and expiration date, and
 * then computes its hash. IsFormatValid recomputes that hash to detect any change to the hashed
 * fields.
 */
using System;
using EvtaLiaware.Logger;
using EvtaLiaware.Shared;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [IronFileManagerAttribute("TrialStatusCache")]
    [TypeOperationsVariant(true)]
    internal class IpiTrialStatusCache : IpiEncryptedBaseFile<IpiTrialStatusCache>
    {
        private string _MachineId;
        private DateTime? _TrialExpirationDate;

        [JsonProperty("MachineId")]
        public string MachineId
        {
            get
            {
                return _MachineId;
            }
            set
            {
                _MachineId = value;
            }
        }

        [JsonProperty("TrialExpirationDate")]
        public DateTime? TrialExpirationDate
        {
            get
            {
                return _TrialExpirationDate;
            }
            set
            {
                _TrialExpirationDate = value;
            }
        }

        public override string FileRelFilePathName
        {
            get
            {
                String m_machineId = MachineId;
                // A null MachineId gives an empty file name instead of a null one.
                if (m_machineId == null)
                {
                    m_machineId = "";
                }
                return m_machineId;
            }
        }

        public IpiTrialStatusCache()
        {

        }

        public IpiTrialStatusCache(IpiTrialStatusCache currentTrialCache, string _ProductId, DateTime _TrialExpirationDate)
        {
            // Only MachineId is taken from currentTrialCache; a null argument throws
            // NullReferenceException here.
            MachineId = currentTrialCache.MachineId;
            productId = _ProductId;
            TrialExpirationDate = _TrialExpirationDate;
            _Hash = CalculateHash();
        }

        [JsonIgnore]
        public override bool IsFormatValid
        {
            get
            {
                // MachineId is not required; a valid record needs a product id, an expiration date
                // and a matching hash.
                if (!String.IsNullOrEmpty(productId)
                    && TrialExpirationDate != null
                    && !string.IsNullOrEmpty(_Hash))
                {
                    if (_Hash == CalculateHash())
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public override string CalculateHash()
        {
            // String.Format renders null arguments as empty text, so a record with no MachineId or
            // expiration date still hashes the same way each time.
            String plainText = string.Format("ProductId: {0}, MachineId {1}, TrialExpirationDate: {2}, _CreationDateTime: {3}",
                productId, MachineId, TrialExpirationDate, _CreationDateTime);
            return IpoObfuscation.CalculateHashString(plainText);
        }
    }
}
