/*
 * Calculates belt pretension in one of two directions, chosen by IsCheck: from a measured
 * vibration frequency to a tension, or from a target tension to the frequency to aim for. Every
 * input setter re-runs Calculate. Calculate looks up the chosen belt pitch's cord value, converts
 * width to centimetres and span to metres, then calls CheckPretension or SetPretension to write
 * the result property. Result setters trigger Calculate only when they are the input for the
 * current mode, so writing a result never loops back. ResetAll, which the constructor also runs
 * once options and belt pitches are loaded, returns every input to its default.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Input;
using ValsaVik.Pretension.Calculator.Models;
using ValsaVik.Pretension.Calculator.Resources;
using ValsaVik.Pretension.Calculator.Services;
using Xamarin.Forms;

namespace ValsaVik.Pretension.Calculator.ViewModels
{
    public class PretensionViewModel : ObservableObject
    {
        #region Fields

        private bool _isCheck;
        private string _modeText;
        private PretensionOptions _pretensionOptions;
        private int _selectedBeltPitchIndex;
        private int _selectedCordIndex;
        private int _selectedFreeSpanIndex;
        private int _selectedBeltWidthIndex;
        private int _selectedForceIndex;
        private float? _beltWidth;
        private float? _freeSpan;
        public float? _frequency;
        public float? _tension;
        private IList<BeltPitch> _beltPitches;
        private float? _selectedCord;
        private BeltPitch _selectedBeltPitch;
        private float? _normalizedFreeSpan;
        private float? _normalizedBeltWidth;

        #endregion

        #region Constructors

        public PretensionViewModel(bool isCheck)
        {
            IsCheck = isCheck;

            PretensionOptions = DataService.Instance.LoadOptions();
            // The loaded cord list is emptied and then replaced by a one-entry list. The picker
            // therefore offers only the steel label, and SelectedCordIndex can reach only 0
            // through it.
            PretensionOptions.Cords.Clear();
            PretensionOptions.Cords = new List<string>() { AppResources.SteelLabel };
            BeltPitches = DataService.Instance.LoadBeltPitches();

            ResetAll();
        }

        #endregion

        #region Properties

        public bool IsCheck
        {
            get { return _isCheck; }
            set
            {
                SetProperty(ref _isCheck, value);
                // ModeText follows IsCheck, so a view bound to it relabels itself whenever the
                // mode changes.
                if (IsCheck)
                {
                    ModeText = AppResources.CheckPretensionLabel;
                }
                else
                {
                    ModeText = AppResources.SetPretensionLabel;
                }
            }
        }

        public string ModeText
        {
            get { return _modeText; }
            set { SetProperty(ref _modeText, value); }
        }

        public PretensionOptions PretensionOptions
        {
            get { return _pretensionOptions; }
            set { SetProperty(ref _pretensionOptions, value); }
        }
        
        public int SelectedBeltPitchIndex
        {
            get { return _selectedBeltPitchIndex; }
            set
            {
                SetProperty(ref _selectedBeltPitchIndex, value);
                Calculate();
            }
        }

        public int SelectedCordIndex
        {
            get { return _selectedCordIndex; }
            set
            {
                SetProperty(ref _selectedCordIndex, value);
                Calculate();
            }
        }

        public int SelectedFreeSpanIndex
        {
            get { return _selectedFreeSpanIndex; }
            set
            {
                SetProperty(ref _selectedFreeSpanIndex, value);
                Calculate();
            }
        }

        public int SelectedBeltWidthIndex
        {
            get { return _selectedBeltWidthIndex; }
            set
            {
                SetProperty(ref _selectedBeltWidthIndex, value);
                Calculate();
            }
        }

        public int SelectedForceIndex
        {
            get { return _selectedForceIndex; }
            set
            {
                SetProperty(ref _selectedForceIndex, value);
                Calculate();
            }
        }

        public float? BeltWidth
        {
            get { return _beltWidth; }
            set
            {
                SetProperty(ref _beltWidth, value);
                Calculate();
            }
        }

        public float? FreeSpan
        {
            get { return _freeSpan; }
            set
            {
                SetProperty(ref _freeSpan, value);
                Calculate();
            }
        }

        public float? Frequency
        {
            get { return _frequency; }
            set
            {
                // Frequency is stored rounded to whole units, and Tension to two decimals. In set
                // mode, a computed 49.6 is stored as 50.
                SetProperty(ref _frequency, value == null ? value : (float)Math.Round(value.Value, 0));
                // In set mode Frequency is the output that SetPretension writes. Re-running
                // Calculate here would make that write recurse.
                if (IsCheck)
                {
                    Calculate();
                }
            }
        }

        public float? Tension
        {
            get { return _tension; }
            set 
            {
                SetProperty(ref _tension, value == null ? value : (float)Math.Round(value.Value, 2));
                if (!IsCheck)
                {
                    Calculate();
                }
            }
        }

        public IList<BeltPitch> BeltPitches
        {
            get { return _beltPitches; }
            set { SetProperty(ref _beltPitches, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Any input that is not ready makes this throw, and the catch clears the result.
        /// That includes no belt pitch chosen (index -1), an empty width or span, or a cord index
        /// other than 0 or 1. So nothing appears until every input is filled in.
        /// </summary>
        private void Calculate()
        {
            try
            {
                // Both are cleared first so that a failed lookup cannot leave a previous pitch's
                // values in use.
                _selectedCord = null;
                _selectedBeltPitch = null;
                _selectedBeltPitch = BeltPitches[SelectedBeltPitchIndex];

                if (SelectedCordIndex == 0)
                {
                    _selectedCord = float.Parse(_selectedBeltPitch.Steel, CultureInfo.InvariantCulture);
                }
                else if (SelectedCordIndex == 1)
                {
                    _selectedCord = float.Parse(_selectedBeltPitch.Kevlar, CultureInfo.InvariantCulture);
                }

                // The option lists give each input's selected unit. Converting to cm and m fixes
                // the units that the formulas below work in.
                _normalizedBeltWidth = UniversalUnitConverter.Instance.Convert(BeltWidth.Value, PretensionOptions.BeltWidths[SelectedBeltWidthIndex], "cm");
                _normalizedFreeSpan = UniversalUnitConverter.Instance.Convert(FreeSpan.Value, PretensionOptions.FreeSpans[SelectedFreeSpanIndex], "m");

                if (IsCheck)
                {
                    CheckPretension();
                }
                else
                {
                    SetPretension();
                }
            }
            catch (Exception)
            {
                // Only the current mode's output is cleared. Its setter does not call Calculate in
                // this mode, so clearing it cannot loop.
                if (IsCheck)
                {
                    Tension = null;
                }
                else
                {
                    Frequency = null;
                }
            }
        }

        private void CheckPretension()
        {
            // A missing or zero frequency is treated as no input, which leaves the tension empty
            // rather than 0.
            if (Frequency == null || Math.Abs(Frequency.Value) < float.Epsilon)
            {
                Tension = null;
            }
            else
            {
                // Tension in newtons is 4 × cord value × width(cm) × span(m)² × frequency². For
                // example, f = 50, span = 0.5, cord = 0.002 and width = 2 give 4 × 0.002 × 2 ×
                // 0.25 × 2500 = 10 N.
                float result = (float)(Math.Pow(Frequency.Value, 2) * Math.Pow(_normalizedFreeSpan.Value, 2)
                    * 4 * _selectedCord.Value * _normalizedBeltWidth.Value);
                
                result = UniversalUnitConverter.Instance.Convert(result, "N", PretensionOptions.Forces[SelectedForceIndex]);
                // Whole newtons are kept only when the unit is N. Other units rely on the setter's
                // two-decimal rounding.
                Tension = (float)(PretensionOptions.Forces[SelectedForceIndex] == "N" ? Math.Round(result, 0) : result);
                
            }
        }

        private void SetPretension()
        {
            if (Tension == null || Math.Abs(Tension.Value) < float.Epsilon)
            {
                Frequency = null;
            }
            else
            {
                // The tension is converted to newtons and the check formula is inverted. Using the
                // check example, sqrt(10 / (0.25 × 4 × 0.002 × 2)) = sqrt(2500) = 50.
                float convTension = UniversalUnitConverter.Instance.Convert(Tension.Value, PretensionOptions.Forces[SelectedForceIndex], "N");
                Frequency = (float)Math.Sqrt(
                    convTension
                    / (Math.Pow(_normalizedFreeSpan.Value, 2)
                    * 4 * _selectedCord.Value * _normalizedBeltWidth.Value));
            }
        }

        #endregion

        #region Commands

        public ICommand ResetAllCommand
        {
            get { return new Command(obj => ResetAll()); }
        }

        private void ResetAll()
        {
            // The pitch index goes first. Each later assignment re-runs Calculate, and with index
            // -1 the list lookup throws, so every intermediate run clears the output instead of
            // computing from values only partly reset.
            SelectedBeltPitchIndex = -1;
            SelectedCordIndex = 0;
            SelectedFreeSpanIndex = 1;
            SelectedBeltWidthIndex = 0;
            SelectedForceIndex = 0;
            BeltWidth = null;
            FreeSpan = null;
            // Both results are cleared at the end because only one of these two setters re-runs
            // Calculate in each mode.
            Frequency = null;
            Tension = null;
        }

        #endregion
    }
}
