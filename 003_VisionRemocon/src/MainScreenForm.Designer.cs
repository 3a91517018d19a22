using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VisionRemocon
{
	public partial class MainScreenForm : System.Windows.Forms.Form
	{
        private void MainScreenForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			Logger.writeLog_For_FormClose("MainScreenForm : MainScreenForm_FormClosing : Start ▼▼▼▼▼▼▼▼▼▼");

			bool closing = true;

			try
			{
				Logger.writeLog_For_FormClose("MainScreenForm : MainScreenForm_FormClosing : Try文 Start");

				if (!_bVEboot)
				{
					// 取消しを選択した場合、このメソッドを終了する。
					closing = openSaveConfirmDialog("MSG_MAIN_103", false);  // save all datafile?（設定ファイルの保存を促します。）
					if (closing == false)
					{
						e.Cancel = true;
						return;
					}

				}
				e.Cancel = true;
                // ---ADD-ST 2019/01/29---
                // MDIウィンドウを全て閉じる。
                foreach (Form childForm in MdiChildren)
                {
                    childForm.Close();
                    childForm.Dispose();
                }
                // ---ADD-ED 2019/01/29---
                // サービス切断処理
                if ( _controllerManager != null) {
                    _controllerManager.disconnectService();
                }

                if (!_bVEboot) {
                    VRSettingFile.getInstance().writeRegistory();
                }

                _controllerManager.clearBmpHashTable();

                ThreeDViewerEnd();
                destroyAllInstance();

                Logger.writeLog_For_FormClose("MainScreenForm : MainScreenForm_FormClosing : Try文 End");
                Logger.writeLogOperate("XG Terminal を終了");
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
                Logger.writeLog_For_FormClose("MainScreenForm : MainScreenForm_FormClosing : catch文 Start");
                System.Console.WriteLine("MainScreenForm : MainScreenForm_FormClosing 1 : " + exp.Message);
                Logger.writeLog_For_FormClose("MainScreenForm : MainScreenForm_FormClosing : catch文 End");
            }
			finally
			{
				Logger.writeLog_For_FormClose("MainScreenForm : MainScreenForm_FormClosing : finally文 Start");

				try
				{
					if (closing)
					{
						Logger.writeLog_For_FormClose("MainScreenForm : MainScreenForm_FormClosing : Dispose Start");

						base.Disposed += new System.EventHandler(this.MainScreenForm_Disposed);
						this.Dispose();
						closeProcess();

						Logger.writeLog_For_FormClose("MainScreenForm : MainScreenForm_FormClosing : Dispose End");
					}
				}
				catch (System.Exception exp)
				{
					ExceptionLogWrite(exp);
					System.Console.WriteLine("MainScreenForm : MainScreenForm_FormClosing 2 : " + exp.Message);
				}
				Logger.writeLog_For_FormClose("MainScreenForm : MainScreenForm_FormClosing : finally文 End");
                Logger.closeFile_For_FormClose();
			}
		}

		// --------------------------------
		// 作　成　／　ver0.1
		// [概　要]: MainScreenForm_Disposed処理 
		// [戻り値]: なし
		// [引き数]: なし
		// --------------------------------
		private void MainScreenForm_Disposed(object sender, System.EventArgs e)
		{
			Microsoft.Win32.SystemEvents.PowerModeChanged -= new Microsoft.Win32.PowerModeChangedEventHandler(this.SystemEvents_PowerModeChanged);
		}

		// --------------------------------
		// 作　成　／　ver0.1
		// [概　要]: 画面を閉じる。
		// [戻り値]: なし
		// [引き数]: なし
		// --------------------------------
		private void closeProcess()
		{
			try
			{
				System.Diagnostics.Process _currentProcess = System.Diagnostics.Process.GetCurrentProcess();

				if (_currentProcess.HasExited == false)
				{
					_currentProcess.Refresh();
				}
				_currentProcess.CloseMainWindow();
				_currentProcess.Close();
			}
			catch (System.Exception e)
			{
				ExceptionLogWrite(e);
				System.Console.WriteLine("MainScreenForm : closeProcess : " + e.Message);
			}
		}

		private void ddItemViewSys_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				Logger.writeLogOperate("メニュー - 表示 - システムビューの表示 クリック");
				setSystemViewVisible();

				// 設定ファイルの内容を更新
				//  システムビュー 表示状態変更　　：ddItemViewSys_Click
				_vrSettingFile.setIsDirty(true);
			}
			catch (System.Exception exp)
			{
				ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : ddItemViewSys_Click : " + exp.Message);
			}

		}

		private void setSystemViewVisible()
		{
			try
			{
				if (ddItemViewSys.Checked == false)
				{
					ddItemViewSys.Checked = true;
					systemView.Visible = true;
					splitterSystemView.Visible = true;
				}
				else
				{
					ddItemViewSys.Checked = false;
					systemView.Visible = false;
					splitterSystemView.Visible = false;
				}
			}
			catch (System.Exception e)
			{
				ExceptionLogWrite(e);
				System.Console.WriteLine("MainScreenForm : setSystemViewVisible : " + e.Message);
			}
		}

		private void ddItemWindowLineupTile_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				Logger.writeLogOperate("メニュー - ウィンドウ - 並べて表示 クリック");

                LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);

                // ソフトウェアのRDTが全てDockモードかを判定し、
                // 全てだった場合は、Fitモードに設定する。
                // そうではない場合は、何もしない。
                setAllRDTFit();
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : ddItemWindowLineupTile_Click : " + exp.Message);
			}
		}

		private void ddItemWindowLineupCascade_Click(object sender, EventArgs e)
        {
			try
			{
				Logger.writeLogOperate("メニュー - 表示 - 重ねて表示 クリック");

                LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);

                // ソフトウェアのRDTが全てDockモードかを判定し、
                // 全てだった場合は、Fitモードに設定する。
                // そうではない場合は、何もしない。
                setAllRDTFit();
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : ddItemWindowLineupCascade_Click : " + exp.Message);
			}
		}

		private void ddItemHelpVersion_Click(System.Object sender, System.EventArgs e)
		{
			VersionForm fm = null; // バージョン情報
			try
			{
				Logger.writeLogOperate("メニュー - ヘルプ - バージョン情報 クリック");

				fm = new VersionForm();
				fm.ShowDialog();
			}
			catch (System.Exception exp)
			{
				ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : ddItemHelpVersion_Click : " + exp.Message);
			}
		}




		private void addCont_Click(object sender, System.EventArgs e)
        {
            // コントローラ追加 画面からの起動が重複するのを防ぐためのフラグをセット
            try
            {
                Logger.writeLogOperate("コントローラ追加ボタンクリック");
                // コントローラ追加 画面を起動中フラグ ONセット
                this.setAddControllerFromAddControllerForm(true);

			
				// 機器追加フォームを表示する。
				AddControllerForm frm = new AddControllerForm(this, systemView);
				if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
                    // ---ADD-ST 2019/01/07---
                    // MenuViewにコントローラのノードを追加する。
                    setControllerToMenuView(_controllerManager.getControllerList());
                    // ---ADD-ED 2019/01/07---
                }

				// ボタンの活性/非活性を変更する。
				changeEnabled();
			}
			catch (System.Exception exp)
			{
				ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : addCont_Click : " + exp.Message);
			}
			finally
			{
                // コントローラ追加 画面からの起動が重複するのを防ぐためのフラグをリセット
                this.setAddControllerFromAddControllerForm(false);
            }
		}

        private List<string> getRegisteredControllerIP()
        {
            List<string> registeredIP = new List<string> { };

            try {
                for (int i = 0; i <systemView.Nodes.Count; ++i) {
                    TreeNode tn = systemView.Nodes[i];
                    string controllerIP = _controllerManager.getControllerList()[getControllerListNo(tn.Tag.ToString())].getAddressName();
                    registeredIP.Add(controllerIP);
                }
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : getRegisteredControllerIP : " + exp.Message);
            }

            return registeredIP;
        }

		private void connect_Click(object sender, System.EventArgs e)
        {
			try
			{
                Logger.writeLogOrDebug(">>>>>>>>>>>>> 一括接続ボタンクリック <<<<<<<<<<<");
                if (ControllerManager.getInstance().getStop() == true)
                {   //VE.exe が重たい場合は、

                    return;
                }
                ControllerManager.getInstance().stopInterval();

                this.Cursor = Cursors.WaitCursor;

				// コントローラIP件数分繰り返す。
				connectAllController();

                // 2016-01-30 ユーザ権限対応 add start
                // ユーザ管理の権限に従ってボタンの可否を再設定
                changeEnabled();
                // 2016-01-30 ユーザ権限対応 add end

                //------ ADD-SP 2018/07/26 システムビュ発展機能のため追加 ------------ START ---->>>>
                // コントローラの接続結果に応じて、コントローラ名をTreeに設定する。
                setControllerNodeText();
				// システムビュー上のコントローラノードのアイコンを設定する
				setSystemViewNodeIcon();

                // リモートデスクトップのタイトルにIP情報を付加する。
                setRemoteDesktopTitle();

                // リモートデスクトップのアイコンを設定する
                setIconForRDT();

                // ロギングビューのタイトルにIP情報を付加する。
                setLoggingViewTitle();
                //------ ADD-SP 2018/07/26 システムビュ発展機能のため追加 ------------ END <<<<<<----
            } finally {

                ControllerManager.getInstance().restartInterval();
                this.Cursor = Cursors.Default;

            }
		}


		private void setControllerNodeText()
        {
			try
			{
				for (int i = 0; i < systemView.Nodes.Count;++i)
				{
					TreeNode tn = systemView.Nodes[i];

					//今回新規で追加したTreeのコントローラ情報を取得する。
					ControllerModel controllerModel = _controllerManager.getController(i);
					//コントローラ名を取得する。
					string controllerName = controllerModel.getControllerName();
					//コントローラ名に"()"を付ける。
					if (controllerName != null && controllerName != "" )
					{
						controllerName = " (" + controllerName + ")" ;
					}

					//IPアドレスから不要部分を除いたアドレスを取得して、コントローラ名に付加する。
					string controllerIP = getPutToghterIPAdressFigure(controllerModel.getAddressName());

					tn.Text = controllerIP + controllerName;
				}
			}
			catch (System.Exception exp)
			{
				ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : setControllerNodeText : " + exp.Message);
			}
		}






		private void connectAllController()
        {
			try
			{
				_controllerManager.allConnect();
                // 2016-01-30 ユーザ権限対応 add start
                // ユーザ管理の権限従ってボタンの可否を再設定
                changeEnabled();
                // 2016-01-30 ユーザ権限対応 add end
            }
			catch (System.Exception exp)
			{
				ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : connectAllController : " + exp.Message);
			}
		}


		// --------------------------------
		// 作　成　／　ver0.1
		// [概　要]: システムビュー上のコントローラノードのアイコンを設定する
		// --------------------------------
		public void setSystemViewNodeIcon()
        {
			try
			{
				// 接続状態、ロギング中かどうかでアイコンを設定する
				for (int i=0; i<systemView.Nodes.Count; ++i)
				{
					TreeNode tn = systemView.Nodes[i];

					ControllerModel controllerModel = _controllerManager.getController(i);
					if (controllerModel != null)
					{
						// コントローラが接続しているか
						if (controllerModel.getConnectStatus() == Properties.Settings.Default.CONTROLLER_STATE_CONNECT)
						{
							// コントローラノードの接続アイコンを設定
							tn.StateImageIndex = 0;
						}
						else
						{
							// コントローラノードの遮断アイコンを設定
							tn.StateImageIndex = 1;
						}

                        TreeNode logNode = tn.Nodes[0];
                        // ロギング中かどうかの判定
						if (controllerModel.getLog().getResultLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING)
						{
							// 運転中のアイコン設定
                            logNode.StateImageIndex = 3;
						}
						else
						{
							// 停止中のアイコン設定
                            logNode.StateImageIndex = 2;
						}

                        //----- ADD START コンソール操作 2019/02/04 -----
                        TreeNode rdtNode = tn.Nodes[1];

                        // 無操作かどうかの判定
                        if (controllerModel.getRdt().getSerialUpdateInfo() == Properties.Settings.Default.RDT_ON ||
                            controllerModel.getRdt().getSerialUpdateInfo() == Properties.Settings.Default.RDT_INTERVAL_UPDATE_ON)
                        {
                            // 操作有りアイコン設定
                            rdtNode.StateImageIndex = 7;
                        }
                        else
                        {
                            // 操作無しアイコン設定
                            rdtNode.StateImageIndex = 9;
                        }
                        //----- ADD END コンソール操作 2019/02/04 -----
                    }
				}
				setIconForRDTNode();
            }
			catch (System.Exception exp)
			{
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : setSystemViewNodeIcon : " + exp.Message);
                Logger.writeLog("MainScreenForm : setSystemViewNodeIcon : " + exp.Message);

            }
		}


		private void disconnect_Click(object sender, System.EventArgs e)
        {
			try
			{
                Logger.writeLogOrDebug(">>>>>>>>>>>> 一括切断ボタンクリック <<<<<<<<<<<<<");
                // 一括切断処理
                allDisconnect(true);
            }
			catch (System.Exception exp)
			{
				ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : disconnect_Click : " + exp.Message);
			}
		}

        //------ ADD-ST 2019/01/08 ------------ START ---->>>>
        /// <summary>
        /// リモートデスクトップのタイトルにロックの情報を付加する。<br></br>
        /// </summary>
        public void setRemoteDesktopTitle()
        {
            try
            {
				if (MdiChildren == null || MdiChildren.Length <= 0)
				{
					return;
				}

                for (int i = 0; i < MdiChildren.Length; ++i)
				{
                    if (MdiChildren.GetValue(i) is RDTViewForm)
                    {
						RDTViewForm tmp = (RDTViewForm)MdiChildren.GetValue(i);
						
						tmp.setTitle(_isRdtLocked);
                    }
                }


            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : setRemoteDesktopTitle : " + exp.Message);
            }
		}
        //------ ADD-ST 2019/01/08 ------------ END <<<<<<-----


		/// <summary>
		/// started logging.
		/// キャプチャを開始する準備。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void startLogging_Click(object sender, System.EventArgs e)
        {
            try
            {
                Logger.writeLogOrDebug(">>>>>>>>>>> ロギング開始ボタンクリック <<<<<<<<<");
                if (ControllerManager.getInstance().getStop() == true)
                {   //VE.exe が重たい場合は、

                    return;
                }
                ControllerManager.getInstance().stopInterval();

                if (isTimerTick == false)
                {
                    timerLogging.Enabled = true;
                    timerLogging.Interval = 1000;
                    isTimerTick = true;
                }

                this.Cursor = Cursors.WaitCursor;
                Keyence.Ve.Interop.VapiStatus vapiStatus;

                // コントローラIP件数分繰り返す。
                for (int i = 0; i < _controllerManager.getControllerList().Count; ++i)
                {
                    //ディスコネクトしているときやタイムオーバーで止まっているコントローラを
                    //実行コマンドを発生させない様にする
                    if ((_controllerManager.getControllerList()[i].getConnectStatus() == Properties.Settings.Default.CONTROLLER_STATE_CONNECT)
                        &&
                        (_controllerManager.getLoggingModelObject(i).getResultLoggingState() != Properties.Settings.Default.LOGGING_STATE_STARTING)
                        &&
                        (_controllerManager.getLoggingModelObject(i).getHistoryLoggingState() != Properties.Settings.Default.LOGGING_STATE_STARTING)
                        &&
                        _controllerManager.getLoggingModelObject(i).getloggingSettingInfo() == true
                        )
                    {
                        vapiStatus = new Keyence.Ve.Interop.VapiStatus();
                        vapiStatus.val = Keyence.Ve.Interop.VapiStatus.Status.OK;
                        vapiStatus = _controllerManager.startLogging(i);
                        //StatusがTimeOutの場合
                        if ((vapiStatus.val == Keyence.Ve.Interop.VapiStatus.Status.VE_TIMEOUT) ||
                            (vapiStatus.val == Keyence.Ve.Interop.VapiStatus.Status.COMMUNICATION_ERROR))
                        {
                            // コントローラ接続状態停止
                            int systemId = _controllerManager.getController(i).getSystemId();
                            // サービス切断処理
                            _controllerManager.disconnectServiceLog(systemId);
                            System.Console.WriteLine("ロギングがタイムアウトしました。");
                        }
                    }


                }


                //ロギング開始処理中、しばらくポーリングする
                bool stoppingFlg = false;
                _controllerManager.waitLoggingCallBack(stoppingFlg);
                // システムビュー上のコントローラノードのアイコンを設定する
                setSystemViewNodeIcon();

                //------ ADD-ST 2019/01/08 ------------ START ---->>>>
                // リモートデスクトップのタイトルにロックの情報を付加する。
                setRemoteDesktopTitle();
                //------ ADD-ST 2019/01/08 ------------ END <<<<<<-----

                // 2016-01-30 ユーザ権限対応 add start
                // ユーザ管理の権限従ってボタンの可否を再設定
                changeEnabled();
                // 2016-01-30 ユーザ権限対応 add end

                // ロギングビューのタイトルにIP情報を付加する。
                setLoggingViewTitle();

                //ロギングを停止するまでロギングビューの更新ポーリングを開始する。
                startLogViewTimer();
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : startLogging_Click : " + exp.Message);
			}

            finally
            {

                ControllerManager.getInstance().restartInterval();
                this.Cursor = Cursors.Default;

            }

		}



		private void stopLogging_Click(object sender, System.EventArgs e)
        {
            try
            {
                Logger.writeLogOrDebug(">>>>>>>>>>> ロギング停止ボタンクリック <<<<<<<<<<<<<");
                if (ControllerManager.getInstance().getStop() == true)
                {   //VE.exe が重たい場合は、

                    return;
                }
                ControllerManager.getInstance().stopInterval();

                this.Cursor = Cursors.WaitCursor;

                stopLogging();
            }
            catch (System.Exception exp)
			{
				ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : stopLogging_Click : " + exp.Message);
			}
            finally
            {

                ControllerManager.getInstance().restartInterval();
                this.Cursor = Cursors.Default;

            }
        }

		// added 2014/11/4 start
		private void stopLogging()
        {
			
			try
			{

				for (int i = 0; i < _controllerManager.getControllerList().Count; ++i)
				{
					String imgFileName = "";

					ControllerModel controller = _controllerManager.getController(i);
					if (controller != null)
					{
						int systemId = controller.getSystemId();

						List<ImageOutputUnitModel> imageOutUnitList = controller.getLog().getImageOutUnitList();
						if (imageOutUnitList != null)
						{
							for (int j = 0; j < imageOutUnitList.Count; j++)
							{
								imgFileName = "";
								ImageOutputUnitModel imgUnit = imageOutUnitList[j];
								int unitNo = imageOutUnitList[j].getUnitNo();

								if (unitNo > -1 && systemId > -1)
								{
									if (controller.getConnectStatus() == Properties.Settings.Default.CONTROLLER_STATE_CONNECT)
									{
										if (controller.getLog().getImageLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING)
										{
											Keyence.Ve.Interop.VapiCommImageLoggingService.getInstance().getSaveFilePath(systemId, unitNo, ref imgFileName);
											if (imgFileName != "")
											{
												imgUnit.setLogFileName(imgFileName);
											}
										}
									}
								}
							}
						}
					}


					if (_controllerManager.getLoggingModelObject(i).getResultLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING ||
						_controllerManager.getLoggingModelObject(i).getImageLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING ||
						_controllerManager.getLoggingModelObject(i).getHistoryLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING)
					{
						Keyence.Ve.Interop.VapiStatus vapiStatus;
						vapiStatus = new Keyence.Ve.Interop.VapiStatus();
						vapiStatus.val = Keyence.Ve.Interop.VapiStatus.Status.OK;

						ControllerModel controllerModel = _controllerManager.getController(i);

						bool skipAlways = false;
						vapiStatus = _controllerManager.stopLogging(controllerModel, skipAlways);
					}
				}

				//ロギング開始処理中、しばらくポーリングする
				bool stoppingFlg = true;
				// 完了していない時は、avapiエラーが発生していないか確認。
				_controllerManager.waitLoggingCallBack(stoppingFlg);

				// システムビュー上のコントローラノードのアイコンを設定する
				setSystemViewNodeIcon();

                //------ ADD-ST 2019/01/08 ------------ START ---->>>>
                // リモートデスクトップのタイトルにロックの情報を付加する。
                setRemoteDesktopTitle();
                //------ ADD-ST 2019/01/08 ------------ END <<<<<<-----

                // 2016-01-30 ユーザ権限対応 add start
                // ユーザ管理の権限従ってボタンの可否を再設定
                changeEnabled();
				// 2016-01-30 ユーザ権限対応 add end

				// ロギングビューにノードを追加する。
				addLoggingNode();
				// ロギングビューのタイトルにIP情報を付加する。
				setLoggingViewTitle();

				stopLogViewTimer();
			}
			catch (System.Exception exp)
			{
				ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : stopLogging : " + exp.Message);
			}
		}
		// added 2014/11/4 end



		/// <summary>
		/// ロギングビューのタイトルにIP情報を付加する。
		/// </summary>
		public void setLoggingViewTitle() 
        {
            LoggingViewForm loggingViewForm;
			try
			{
                foreach (Form mdiChild in MdiChildren)
                {
                    // ロギングビュー画面の場合
                    if (mdiChild is LoggingViewForm)
                    {
                        loggingViewForm = (LoggingViewForm)mdiChild;
                        loggingViewForm.setTitle();
                        
                    }
                }
			}
			catch (System.Exception exp)
			{
				ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : setLoggingViewTitle : " + exp.Message);
			}
		}

		/// <summary>
		/// ロギングビューの更新ポーリングを開始する。<br />
		/// 実行条件：　ロギングを開始した時に発生する。<br />
		/// </summary>
		public void startLogViewTimer()
        {
            LoggingViewForm loggingViewForm;
			try
			{
                foreach (Form mdiChild in MdiChildren)
                {
                    if (mdiChild is LoggingViewForm)
                    {
                        loggingViewForm = (LoggingViewForm)mdiChild;
                        loggingViewForm.startLogViewUpdatePollingTimer();
                    }
                }

            }
			catch (System.Exception exp)
			{
				ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : startLogViewTimer : " + exp.Message);
			}
		}


		/// <summary>
		/// ロギングビューの更新ポーリングを終了する。<br />
		/// 実行条件：　ロギングを完了した時に発生する。<br />
		/// </summary>
		public void stopLogViewTimer()
        {
			try
			{
                foreach (Form mdiChild in MdiChildren)
                {
                    if (mdiChild is LoggingViewForm)
                    {
                        LoggingViewForm loggingViewForm = (LoggingViewForm)mdiChild;
                        loggingViewForm.abortLogViewUpdatePollingTimer();
                    }
                }
            }
			catch (System.Exception exp)
			{
				ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : stopLogViewTimer : " + exp.Message);
			}
		}


		private void option_Click(object sender, System.EventArgs e)
        {
			try
			{
                Logger.writeLogOrDebug("オプションボタンクリック");
				SettingOptionForm fm = new SettingOptionForm();
				fm.ShowDialog();
                // 設定に応じて、RDTのFit/Dock幅の制限を更新する。
                setRDTFitMode();
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
				System.Console.WriteLine("MainScreenForm : option_Click : " + exp.Message);
			}
		}

        /// <summary>
        /// 設定に応じて、RDTのFit/Dock幅の制限を更新する。
        /// </summary>
        private void setRDTFitMode()
        {
            try {
                if ((MdiChildren==null) || (MdiChildren.Length <= 0))
                {
                    return;
                }

                for (int i = 0; i < MdiChildren.Length; ++i)
                {
                    Form tmp = MdiChildren.GetValue(i) as Form;
                    if (tmp is RDTViewForm)
                    {
                        RDTViewForm rdt = tmp as RDTViewForm;
                        rdt.setFitMode(_vrSettingFile.getRdtSizeFollow());
                    }
                }
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : setRDTFitMode : " + exp.Message);
            }
        }

        // ---ADD-ST 2019/01/07---
		private void menuItemLogStop_Click(object sender, System.EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("コンテキストメニュー - コントローラノード - 登録解除 クリック");
                //登録解除ボタンの処理

                //システムビューで選択したコントローラのIPを取得
                TreeNode tn = systemView.SelectedNode;
                ControllerModel controller = _controllerManager.getController(tn.Index);
                if (controller == null)
                {
                    return;
                }
                string ctlIp = controller.getAddressName();

                String[] infomation = { ctlIp + " " + controller.getControllerName() };
                if (MessageOutputCommon.MessageOutFormat("MSG_MAIN_107", "C2", infomation) != DialogResult.OK)//本当に削除していいかメッセージ表示
                {
                    //メッセージで日和ったらreturn(元のメソッドに戻る)
                    return;
                }

                int intListNo = systemView.SelectedNode.Index;
                //該当Formを閉じる
                removeMDIWindow(systemView.SelectedNode.Index);


                //コントローラを削除する
                removeController();
                //削除するとまた、閲覧毎に番号が変わるので今現在使われているリストの配列情報を送る
                setControllerToMenuWindow(_controllerManager.getControllerList());
                //----- ADD START 2019/01/30 -----
                //MenuViewも削除する
                removeAtControllerToMenuView(intListNo, _controllerManager.getControllerList());
                //接続/切断、ロギング開始/終了などのボタンの状態変更処理
                changeEnabled();
                //----- ADD END 2019/01/30 -----
                //----- ADD START 2019/02/05 コンソール経由での通信 -----
                //選択したコントローラーの情報の設定
                controlRelateRDTControl();
                //----- ADD END 2019/02/05 コンソール経由での通信 -----

                removeControllerFromAllLayout(ctlIp);
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : menuItemLogStop_Click : " + exp.Message);
            }
        }

        /// <summary>
        /// 紐付いているRDTのフォームを閉じ、ロギングビューフォームも更新する<br></br>
        /// mdichildのtagには、リモ―トデスクトップ、ロギングビュー右クリック等から<br></br>
        /// 生成された場合に、システムビューの選択状態を取得できるように、<br></br>
        /// システムビューのnode.Indexが格納されている。<br></br>
        /// </summary>
        private void removeMDIWindow(int intListNo)
        {
            try
            {
                if (MdiChildren == null)
                {
                    return;
                }

                foreach (Form mdiChild in MdiChildren)
                {
                    if (mdiChild.Tag != null)
                    {
                        String tagInfo = "";
                        if (mdiChild.Tag is String[])
                        {
                            String[] strArray = (String[])mdiChild.Tag;
                            tagInfo = strArray[0];
                        }
                        else
                        {
                            tagInfo = mdiChild.Tag.ToString();
                        }

                        int listNo = getControllerListNo(tagInfo);


                        //同じものを右クリックした時に、実行する
                        if (listNo == intListNo)
                        {
                            mdiChild.Close();
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : removeMDIWindow : " + exp.Message);
            }

        }

        /// <summary>
        /// コントローラを削除する。<br></br>
        /// ・システムビューのコントローラ削除<br></br>
        /// </summary>
        private void removeController()
        {
            try
            {
                TreeNode tn = systemView.SelectedNode;

                int controllerListNo = tn.Index;

                //コントローラを削除する処理
                _controllerManager.removeController(controllerListNo);
                tn.Remove();
                //ここでロギングビューを開いている奴のリスト番号の書き換え処理
                LogViewFormManager.getInstance().updateLogViewListNo();
            }
            catch (Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : removeController : " + exp.Message);
            }
        }

        /// <summary>
        /// コンソール操作がロックされているかどうかを返す
        /// </summary>
        /// <returns></returns>
        public Boolean isConsoleViewLocked()
        {
            //文字列からboolean型への変換がなかったので直接parse
            bool isLocked = Boolean.Parse(this.ddItemConsoleLock.Tag.ToString());
            return isLocked;
        }
        //----- ADD START 2019/02/05 コンソール経由での通信 -----
        // コンソール操作
        private void ddItemConsoleLock_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("メニュー - 表示 - コンソール操作のロック クリック");
                // コンソールの操作のロック
                ToolStripDropDownItem toolItem = (ToolStripDropDownItem)sender;

                bool isLocked = Boolean.Parse(toolItem.Tag.ToString());
                // ロック情報を更新
                _isRdtLocked = isLocked;

                // アイテムの表示を変更
                setMenuItemConsoleLockedState(isLocked);

                // ソフトウェアのRDTの文言を変更
                setRemoteDesktopTitle();
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : ddItemConsoleLock_Click : " + exp.Message);
            }
        }

        /// <summary>
        /// コンソール操作のロック状態をもとに、アイテム表示を変更
        /// </summary>
        /// <param name="isLocked"></param>
        public void setMenuItemConsoleLockedState(bool isLocked)
        {
            try
            {
                //引数で渡ってくるのはロックステータス
                if (isLocked == true)
                {
                    ddItemConsoleLock.Text = VisionRemocon.Properties.Resources.MENU_VIEW_CONS_LOCK;
                    isLocked = false;
                }
                else
                {
                    ddItemConsoleLock.Text = VisionRemocon.Properties.Resources.MENU_VIEW_CONS_UNLOCK;
                    isLocked = true;
                }
                ddItemConsoleLock.Tag = isLocked;
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : setMenuItemConsoleLockedState : " + exp.Message);
            }

        }

        /// <summary>
        /// コンソール操作のロック状態をもとに、アイテム表示を変更
        /// </summary>
        /// <param name="isLocked"></param>
        public void setMenuItemConsoleLockedText(bool isLocked)
        {
            try
            {
                //引数で渡ってくるのはテキスト名称
                if (isLocked == true)
                {
                    ddItemConsoleLock.Text = VisionRemocon.Properties.Resources.MENU_VIEW_CONS_UNLOCK;
                }
                else
                {
                    ddItemConsoleLock.Text = VisionRemocon.Properties.Resources.MENU_VIEW_CONS_LOCK;
                }
                ddItemConsoleLock.Tag = isLocked;
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : setMenuItemConsoleLockedText : " + exp.Message);
            }

        }

        private int getLastConsoleOperate()
        {
            try
            {
                for (int i = 0; i < systemView.Nodes.Count; ++i)
                {
                    TreeNode tn = systemView.Nodes[i];
                    // 1つのコントローラ下にあるノードのうち2番目のノード(コンソール操作) 
                    TreeNode consoleNode = tn.Nodes[1];

                    if (consoleNode.StateImageIndex == 8 || consoleNode.StateImageIndex == 10)
                    {
                        return i;
                    }
                }
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : getLastConsoleOperate : " + exp.Message);
            }

            return -1;
        }

        public void setIconForRDT()
        {
            try
            {
                setIconForRDTNode();
                setIconForRDTView();
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : setIconForRDT : " + exp.Message);
            }


        }
		
        private void setIconForRDTNode() {
            //コンソール操作のノードのアイコン変更	// 2019/02/05 追加 コンソール経由の切り替え
            try {
				if (_bVEboot)
				{
					return;
				}

                if (systemView == null) {
                    return;
                }
                for (int i = 0; i < systemView.Nodes.Count; ++i) {
                    TreeNode rootNode = systemView.Nodes[i];
                    // 1つのコントローラ下にあるノードのうち2番目のノード(コンソール操作) 
                    TreeNode consoleNode = rootNode.Nodes[1];
                    // このノードのTagはコントローラIP
                    string consoleNodeTag = consoleNode.Tag.ToString();

                    // 起動順設定用に保存した情報から 起動順情報を管理しているオブジェクトと比較する
                    // リストで情報を管理している場合
                    for (int j = 0; j < getStartUpOrder().Count; ++j) {
                        // ノードのTagと起動順設定用の情報にあるTagを比較する
                        if (consoleNodeTag.Equals(getStartUpOrder()[j][0])) {

                            ControllerModel controller = _controllerManager.getController(getControllerListNo(consoleNodeTag));
                            // createList内のTagを元にコントローラモデルオブジェクトが取得できる
                            if (controller != null) {
                                int serialUpdateInfo = controller.getRdt().getSerialUpdateInfo();
                                bool lastOperateFlag = bool.Parse(getStartUpOrder()[j][1]);

                                // コンソール操作の可否
                                /* ON、Interval */
                                if (serialUpdateInfo == Properties.Settings.Default.RDT_ON ||
                                    serialUpdateInfo == Properties.Settings.Default.RDT_INTERVAL_UPDATE_ON) {

                                    if (lastOperateFlag) {
                                        // 最終操作有りアイコン
                                        consoleNode.StateImageIndex = 8;
                                        break;
                                    } else {
                                        // 操作有りアイコン
                                        consoleNode.StateImageIndex = 7;
                                        break;
                                    }

                                /* Off*/
                                } else if(serialUpdateInfo == Properties.Settings.Default.RDT_OFF){ 
                                    if (lastOperateFlag) {
                                        // 最終操作無しアイコン
                                        consoleNode.StateImageIndex = 10;
                                        break;
                                    } else {
                                        // 操作無しアイコン
                                        consoleNode.StateImageIndex = 9;
                                        break;
                                    }
                                } else {
                                    break;
                                }
                            }
                        }
                    

                    }
                }
            }
            catch (System.ObjectDisposedException exp)
            {
                System.Console.WriteLine("MainScreenForm:setIconForRDTNode:" + exp.Message);
            }
        }

        private void setIconForRDTView() {
            //全RDTでアイコンの設定をする
            try {
                if (MdiChildren.Length <= 0) {
                    return;
                }

                //mdiChildのリストからコンソール画面を抜き出し、タイトルアイコンを設定するメソッドを呼ぶ
                foreach (Form mdiChild in MdiChildren) {
                    // リモートデスクトップ画面の場合
                    if (mdiChild is RDTViewForm) {
                        RDTViewForm rdtViewForm = (RDTViewForm)mdiChild;
                        rdtViewForm.changeTitleIcon();
                    }
                }




            } catch (System.Exception exp) {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : setIconForRDTView : " + exp.Message);
            }
        }
        //------ ADD-E 2019/01/08 ------------ END <<<<<<-------------------

        private void menuItemEPropertie_Click(object sender, System.EventArgs e)
        {
            //ロギング設定画面を表示
            //システムビューで選択したノードのTagに格納した引数を、システムビューの番号として渡す

            //プロパティ
            try
            {
                int systemViewNum = getSystemViewTagValue();
				int unitNo = getSelectedUnitNo();

                ResultOutputPropertyForm resultOutProperty = new ResultOutputPropertyForm(systemViewNum, unitNo);
                resultOutProperty.ShowDialog();

            }catch (Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : menuItemEPropertie_Click : " + exp.Message);
            }
        }

        /// <summary>
        /// 選択しているノードに格納されている、ノードNOを返す。
        /// </summary>
        /// <returns>int</returns>
        private int getSelectedUnitNo()
        {
            int unitNo = 0;
            try
            {
                TreeNode tn = systemView.SelectedNode;
                unitNo = ((List<int>)tn.Tag)[1];

            }
            catch (System.InvalidCastException invalExp)
            {
                System.Console.WriteLine("MainScreenForm : getSelectedUnitNo(InvalidCastException) : " + invalExp.Message);
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : getSelectedUnitNo : " + exp.Message);
            }
            return unitNo;
        }

        private void menuItemPProperty_Click(object sender, System.EventArgs e)
        {
	        // edited 2015/12/25 start
            //プロパティ
            try
            {
                int intListNo = getSystemViewTagValue();
                //システムビューで選択したノードの色んな情報を持ってくる
                int loggingId = -1;

                TreeNode tn = systemView.SelectedNode;
                string s = tn.Text.Substring(1, 4);
                int targetUnitNo = Int32.Parse(s);

                // ノードの上位の位置関係(親)のタグを取る
                TreeNode parentTn = tn.Parent;

                int n = 0;
                int nModelIndex = -1;

				foreach (TreeNode childNode in parentTn.Nodes)
				{
					List<int> childTag = (List<int>)childNode.Tag;

					if (childTag[0] != 0)
					{
						if (childTag[1] == targetUnitNo)
						{
							nModelIndex = n;
							break;
						}
						n++;
					}
				}

				ControllerModel controller = _controllerManager.getController(intListNo);

				{
					// コントロールから画像出力，IDを取得してから，画像出力のノードを開く
					{
						String imgFileName = "";

						if (controller != null)
						{
							loggingId = controller.getSystemId();

							if (targetUnitNo > -1 && loggingId > -1 && nModelIndex > -1)
							{
								if (controller.getConnectStatus() == Properties.Settings.Default.CONTROLLER_STATE_CONNECT)
								{
									if (controller.getLog().getImageLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING)
									{
										Keyence.Ve.Interop.VapiCommImageLoggingService.getInstance().getSaveFilePath(loggingId, targetUnitNo, ref imgFileName);
										if (imgFileName != "")
										{
											controller.getImageUnitObject(nModelIndex).setLogFileName(imgFileName);
										}
									}
								}
							}
						}
					}
				}
                ImageOutputPropertyForm imageOutProperty = new ImageOutputPropertyForm(intListNo, targetUnitNo);

                imageOutProperty.ShowDialog();
            }
            catch (Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : menuItemPProperty_Click : " + exp.Message);
            }
	        // edited 2015/12/25 end
        }

        /// <summary>
		/// システムビュー上のノードのコンテキストメニューのうち、<br />
        /// コントローラプロパティ画面を開くイベントメソッド。<br />
		/// </summary>
		/// <param name="sender">起動元</param>
		/// <param name="e">イベント情報</param>
		private void createProperty_Click(object sender, System.EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("コンテキストメニュー - コントローラノード - プロパティ クリック");
				int intListNo = 0;

                // PropertyMenuItemはToolStripMenuItemのサブクラス
                // クリックイベントメソッドの引数は必ず他のオブジェクトに格納しなければならないので、
                // ToolStripMenuItemにキャストしてイベント発生オブジェクトを得る。
                ToolStripDropDownItem toolItem = (ToolStripDropDownItem)sender;

                if (toolItem.Tag == null)
                {
                    intListNo = getSystemViewTagValue();
                }
                else
                {
                    // システムビューとロギングビューではアイテムのTag値の格納形式が違うため、<br />
                    // ロギングビューの場合であれば、Intの値を抜き出す。<br />
                    intListNo = getControllerListNo(toolItem.Tag.ToString());
                }

                // 選択したインデック値からコントローラープロパティ画面を生成する。<br />
                ControllerPropertyForm ctlProperty = new ControllerPropertyForm(intListNo);
                ctlProperty.ShowDialog();
            }
            catch (Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : createProperty_Click : " + exp.Message);
            }
        }


        /// <summary>
		/// システムビュー上のノードのコンテキストメニューのうち、<br />
        /// ロギングビュー動作状態画面を新規起動するイベントメソッド。<br />
		/// </summary>
		/// <param name="sender">起動元</param>
		/// <param name="e">イベント情報</param>
		private void createLogView_Click(object sender, System.EventArgs e)
        {
            try
            {
                int intListNo = 0;

                // PropertyMenuItemはToolStripMenuItemのサブクラス
                // クリックイベントメソッドの引数は必ず他のオブジェクトに格納しなければならないので、
                // ToolStripMenuItemにキャストしてイベント発生オブジェクトを得る。
                ToolStripDropDownItem toolItem = (ToolStripDropDownItem)sender;

                if (toolItem.Tag != null) {
					// システムビューとロギングビューではアイテムのTag値の格納形式が違うため、<br />
					// ロギングビューの場合であれば、Intの値を抜き出す。<br />
					intListNo = getControllerListNo(toolItem.Tag.ToString());
				} else
				{
					intListNo = getSystemViewTagValue();
				}
                // ControllerManager内にあるコントローラ情報管理の
                // intListNo番目の情報を新規公開する
                createLogView(intListNo, -1).Show();
            }
            catch (Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : createLogView_Click : " + exp.Message);
            }
        }

        public string getControllerIPAddress(int intListNo)
        {
            try
            {
                // そもそもListに値がなかったら空文字を返す
                if (intListNo < 0)
                {
                    return "";
                }
                if (_controllerManager.getControllerList().Count <= 0)
                {
                    return "";
                }

                // 引数 < リストの場合
                return _controllerManager.getControllerList()[intListNo].getAddressName();
            }
            catch (System.Exception exp)
            {
                ExceptionLogWrite(exp);
                System.Console.WriteLine("MainScreenForm : getControllerIPAddress : " + exp.Message);
                return "";
            }
        }
    }
}
