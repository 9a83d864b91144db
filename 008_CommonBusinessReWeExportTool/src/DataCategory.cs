/*
 * Parses onboarding settings into typed data categories and works out which kinds of data an
 * export needs. DataCategoryContainer takes a ReweActionProperty and splits each of its raw values
 * at '?' into a category type and a timestamp. It keeps each DataCategory that parsed without
 * error and collects a German error message for each one that did not. The three need flags are
 * computed lazily from the kept categories. They stay cached until a setter overrides them or the
 * next SetOnboardingProperty clears everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.ReWe.ExportTool
{
    /// <summary>
    /// Holds the categories and messages from the last SetOnboardingProperty call. Until that call
    /// the list is empty, so each need flag evaluates to false.
    /// </summary>
    class DataCategoryContainer
    {
        private readonly List<DataCategory> _onboardingProperties = new List<DataCategory>();
        private readonly List<string> _errorMessages = new List<string>();
        /// <summary>
        /// Null means not yet computed. Otherwise the value is either cached from the category list
        /// or forced by the matching setter.
        /// </summary>
        private bool? _needKonten;
        private bool? _needCompany;
        private bool? _needBelegeAndReceipts;
        
        public List<string> GetErrorMessages()
        {
            return _errorMessages;
        }

        public bool HasErrorMessages()
        {
            return _errorMessages.Count > 0;
        }

        /// <summary>
        /// Clears earlier categories, messages and any flags forced by the setters before parsing,
        /// so each call replaces the prior state instead of adding to it.
        /// </summary>
        public void SetOnboardingProperty(ReweActionProperty reweActionProperty)
        {
            ResetAll();
            ExtractOnboardingProperty(reweActionProperty);
        }
        
        public bool IsOnboardingDataCategory(DataCategory.DataCategoryType dataCategoryType)
        {
            return _onboardingProperties.Any(prop => prop.GetDataCategoryType().Equals(dataCategoryType));
        }

        public bool GetNeedKonten()
        {
            // True when at least one kept category needs accounts, and an empty list gives false.
            // The result stays cached until SetNeedKonten or the next SetOnboardingProperty.
            if (_needKonten.HasValue) return _needKonten.Value;
            _needKonten = false;
            if (_onboardingProperties.Count > 0)
            {
                var foundOnboardingProperties = _onboardingProperties.FindAll(category => category.NeedKonten());
                _needKonten = foundOnboardingProperties.Count > 0;
            }

            return _needKonten.Value;
        }

        /// <summary>
        /// Overrides the computed value until the next SetOnboardingProperty. The company and
        /// receipt setters behave the same way.
        /// </summary>
        public void SetNeedKonten(bool set)
        {
            _needKonten = set;
        }

        public bool GetNeedCompany()
        {
            if (_needCompany.HasValue) return _needCompany.Value;
            _needCompany = false;
            if (_onboardingProperties.Count > 0)
            {
                var foundOnboardingProperties = _onboardingProperties.FindAll(category => category.NeedCompany());
                _needCompany = foundOnboardingProperties.Count > 0;
            }
            return _needCompany.Value;
        }

        public void SetNeedCompany(bool set)
        {
            _needCompany = set;
        }

        public bool GetNeedBelegeAndReceipts()
        {
            if (_needBelegeAndReceipts.HasValue) return _needBelegeAndReceipts.Value;
            _needBelegeAndReceipts = false;
            if (_onboardingProperties.Count > 0)
            {
                var foundOnboardingProperties = _onboardingProperties.FindAll(category => category.NeedBelegeAndReceipts());
                _needBelegeAndReceipts = foundOnboardingProperties.Count > 0;
            }
            return _needBelegeAndReceipts.Value;
        }

        public void SetNeedBelegeAndReceipts(bool set)
        {
            _needBelegeAndReceipts = set;
        }
        
        private void ExtractOnboardingProperty(ReweActionProperty reweActionProperty)
        {
            if (reweActionProperty == null)
            {
                return;
            }
            
            // Each raw value has the form type?timestamp. A Single property supplies one in Value
            // and a List property one per entry in Values; any other type adds nothing.
            if (reweActionProperty.Type.Equals(ReweActionProperty.ValueType.Single))
            {
                AddOnboardingProperty(reweActionProperty.Value.Split('?'));
            } else if (reweActionProperty.Type.Equals(ReweActionProperty.ValueType.List))
            {
                foreach (var value in reweActionProperty.Values)
                {
                    AddOnboardingProperty(value.Split('?'));
                }
            }
        }
        
        private void AddOnboardingProperty(IReadOnlyList<string> strings)
        {
            // Fewer than two parts means there was no '?' separator. The join below rebuilds the
            // raw value for the message.
            if (strings.Count > 1)
            {
                var dataCategory = new DataCategory(strings);
                if (!dataCategory.HasDataError())
                {
                    _onboardingProperties.Add(dataCategory);
                }
                else
                {
                    // The number is the bit sum from DataCategory.Init, so 10 means an unknown
                    // type plus an empty timestamp.
                    _errorMessages.Add($"Fehler in der Kategorisierung. Fehler={dataCategory.GetDataError()}");
                }
            }
            else
            {
                _errorMessages.Add($"Parameterfehler in Onboarding Settings {string.Join("?", strings)}");
            }
        }
        
        private void ResetAll()
        {
            _needCompany = null;
            _needKonten = null;
            _needBelegeAndReceipts = null;
            _onboardingProperties.Clear();
            _errorMessages.Clear();
        }
    }

    /// <summary>
    /// One parsed onboarding entry: its category type, its timestamp, the data it requires, and an
    /// error code that is zero when parsing succeeded.
    /// </summary>
    class DataCategory
    {
        public enum DataCategoryType
        {
            SmartConnect,
            SmartBox
        }

        /// <summary>
        /// Bit flags added by Init: 1 for an empty type, 2 for an unknown type, 4 for an
        /// unparseable timestamp and 8 for an empty timestamp.
        /// </summary>
        private int _dataError;
        private DataCategoryType _dataCategoryType;
        private DateTime _timeStamp;
        private bool _needKonten;
        private bool _needCompany;
        private bool _needBelegeAndReceipts;
        
        public DataCategory(IReadOnlyList<string> strings)
        {
            // With fewer than two parts nothing is parsed and the error code stays zero.
            // AddOnboardingProperty only passes two or more parts.
            if (strings.Count <= 1) return;
            Init(strings[0], strings[1]);
        }

        public bool HasDataError()
        {
            return _dataError > 0;
        }

        public int GetDataError()
        {
            return _dataError;
        }

        public DataCategoryType GetDataCategoryType()
        {
            return _dataCategoryType;
        }

        public bool NeedKonten()
        {
            return _needKonten;
        }

        public bool NeedCompany()
        {
            return _needCompany;
        }

        public bool NeedBelegeAndReceipts()
        {
            return _needBelegeAndReceipts;
        }
        
        public DateTime GetTimeStamp()
        {
            return _timeStamp;
        }

        public override string ToString()
        {
            return $"type={_dataCategoryType} time={_timeStamp}";
        }

        private void Init(string sType, string sTimeStamp)
        {
            if (!string.IsNullOrEmpty(sType))
            {
                // Surrounding double quotes are trimmed and case is ignored, so a quoted smartbox
                // matches SmartBox. The IsDefined check rejects numeric text such as 5, which
                // TryParse would otherwise accept as an enum value.
                if (!Enum.TryParse(sType.Trim('"'), true, out _dataCategoryType) || !Enum.IsDefined(typeof(DataCategoryType), _dataCategoryType))
                {
                    _dataError +=2;
                } 
                else
                {
                    // SmartConnect requires company and account data, and SmartBox additionally
                    // requires receipts.
                    switch (_dataCategoryType)
                    {
                        case DataCategoryType.SmartConnect:
                            _needCompany = true;
                            _needKonten = true;
                            break;
                        case DataCategoryType.SmartBox:
                            _needCompany = true;
                            _needBelegeAndReceipts = true;
                            _needKonten = true;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }    
                }

                // The timestamp is checked only when a type was given, so an empty type yields
                // error 1 whatever the timestamp holds.
                if (!string.IsNullOrEmpty(sTimeStamp))
                {
                    if (!DateTime.TryParse(sTimeStamp.Trim('"'), out _timeStamp))
                    {
                        _dataError += 4;
                    }
                } 
                else
                {
                    _dataError += 8;
                }
            } 
            else
            {
                _dataError++;
            }
        }
    }
}
