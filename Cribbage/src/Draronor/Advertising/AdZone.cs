using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Draronor.Advertising
{
	public abstract class AdZone
	{
		private const float DELAY_IN_SECONDS = 5f;

		public AdProvider DebugAccesCurrentAdProvider()
		{
			#if DEBUG
			return _currentProvider;
			#else
			return null;
			#endif
		}

		public abstract IProviderSelector ProviderSelector { get; }

		public bool AdAvailable
		{
			get { return _loadTask == null && _currentProvider != null; }
		}

		public void RegisterProvider(AdProvider provider)
		{
			_providers.Add(provider);
		}

		public void Invalidate()
		{
			Logger.Log(this, "invalidate");
			_previousProvider = null;
			if (_loadTask != null)
			{
				_reload = true;
				return;
			}
			_currentProvider = null;
			_delay = TimeSpan.Zero;
		}

		public bool IsCurrentProviderDependantOnConnection()
		{
			return _currentProvider != null && _currentProvider.ProviderNeedsConnectionForShowing();
		}

		private LoadAdTask _loadTask = null;
		private bool _reload = false;
		private AdProvider _previousProvider = null;
		private AdProvider _currentProvider = null;
		private TimeSpan _delay = TimeSpan.Zero;

		private List<AdProvider> _providers = new List<AdProvider>();

		public void Update(GameTime gameTime)
		{
			if (_loadTask != null)
			{
				_loadTask.Update(gameTime);
				if (_loadTask.Finished)
				{
					Logger.Log(this, "finished with: " + _loadTask.Result);
					if (_reload)
					{
						Logger.Log(this, "reloading");
						_reload = false;
						_currentProvider = null;
					}
					else if (_loadTask.Result)
					{
						Logger.Log(this, "ready");
						_previousProvider = null;
					}
					else
					{
						Logger.Log(this, "delay for " + DELAY_IN_SECONDS);
						_previousProvider = _currentProvider;
						_currentProvider = null;
						_delay = TimeSpan.FromSeconds(DELAY_IN_SECONDS);
					}
					_loadTask = null;
				}
			}
			else
			{
				if (_delay > TimeSpan.Zero)
				{
					_delay -= gameTime.ElapsedGameTime;
				}
				else if (_currentProvider == null)
				{
					LoadNext();
				}
			}
		}

		public void Show(ShowAdTask showTask)
		{
			if (AdAvailable)
			{
				Logger.Log(this, "show " + _currentProvider);
				_currentProvider.ShowAd(showTask);
				_currentProvider = null;
			}
		}

		private void LoadNext()
		{
			if (IsNextProviderByOrderOfTheSameVendor() && false == DebugProviderSelector.IsProviderSelected)
			{
				_currentProvider = GetNextAdProvierByOrder();
			}
			else
			{
				_currentProvider = ProviderSelector.SelectNext(_providers, _previousProvider);
			}
			if (_currentProvider != null)
			{
				Logger.Log(this, "loading " + _currentProvider);
				_loadTask = new LoadAdTask();
				_currentProvider.LoadAd(_loadTask);
			}
		}

		private bool IsNextProviderByOrderOfTheSameVendor()
		{
			if (_previousProvider == null) return false;
			string previousProviderId = _previousProvider.BackendAdProviderInfo.ProviderId;
			string nextProviderId = GetNextAdProvierByOrder().BackendAdProviderInfo.ProviderId;

			return previousProviderId == nextProviderId;
		}

		private AdProvider GetNextAdProvierByOrder()
		{
			int currentIndex= _providers.IndexOf(_previousProvider);
			int nextIndex = currentIndex + 1;
			if (nextIndex == _providers.Count) nextIndex = 0;

			return _providers[nextIndex];
		}
	}
}
