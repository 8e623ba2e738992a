using System;
using System.Linq;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.ViewModels;

namespace BrireTo.SDK.VelveDor
{
	public static class ViewModelFactory
	{
		// Model interface -> view model, most derived first: an Mx21 model is also an M730 one, an 831C model also an 831A one.
		static readonly (Type Model, Type ViewModel)[] _viewModelTypes =
		{
			(typeof(IMx21MeterModel), typeof(Mx21MeterViewModel)),
			(typeof(IM730MeterModel), typeof(M730MeterViewModel)),
			(typeof(I831CMeterModel), typeof(M831CMeterViewModel)),
			(typeof(I831AMeterModel), typeof(M831AMeterViewModel)),
			(typeof(ILxTMeterModel), typeof(LxTMeterViewModel)),
			(typeof(IHvm200MeterModel), typeof(Hvm200MeterViewModel)),
			(typeof(IHvm100MeterModel), typeof(Hvm100MeterViewModel)),
			(typeof(INewMeterModel), typeof(NewMeterViewModel)),
		};

		/// <summary>The view model for the meter's model, given the model; null for a model no view model shows.</summary>
		public static MeterViewModelBase CreateViewModel(IMeterModel model)
		{
			var viewModelType = _viewModelTypes.FirstOrDefault(t => t.Model.IsInstanceOfType(model)).ViewModel;
			if (viewModelType == null)
				return null;

			var viewModel = (MeterViewModelBase)Activator.CreateInstance(viewModelType);
			viewModel.MeterModel = model;
			return viewModel;
		}
	}
}
