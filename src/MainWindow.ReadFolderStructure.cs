/*
 * Reads every message of one mbox file and writes it to the output chosen by iSavingType: 0 adds
 * it to a PST folder, 1 saves a Unicode MSG file, 3 saves only its attachments, and 4 appends it
 * to an mbox file, while 22 writes an OPIM entry through OpimExporter for each output folder.
 * Messages come from the Aspose mbox reader on the file stream. When that reader reports at most
 * one item or returns none, a line-based scan instead cuts the text at marker lines into temp
 * files and parses each chunk alone. A header can carry comma-separated folder paths; each is
 * matched against ListSelectedPath to pick or build a subfolder under folderPath and to decide
 * whether the message is written. The method shares CurrentFolder, MboxWriter, IsCancelled and
 * LastError with the form, and catches most errors, so a failing message is skipped rather than
 * ending the file.
 */
using Aspose.Email;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Mapi;
using Aspose.Email.Mime;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Storage.Pst;
using EmbeddedResources;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PSTConverterWizard
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// folderPath is the base output folder, strTreePath the mbox file, and strCurrentFolder
		/// the folder name handed to CheckPstSize; parentOffice365Folder is not read in this
		/// method.
		/// </summary>
		public void ReadFolderStructure(int iSavingType, FolderInfo folderInfo_Write, string folderPath, string strTreePath, string strCurrentFolder, ExchangeFolderInfo parentOffice365Folder)
		{
			try
			{
				// Counts attachments saved (type 3) or stripped (type 4); with IsRegistryFound set
				// it stops the run at 20, and it is logged at the end.
				int iAttachmentsInCurrentFolder = 0;
				// CurrentFolder and oldFolderPath hold the starting PST folder and output path,
				// and every path entry of every message starts again from them, because the
				// subfolder walk appends to folderPath.
				CurrentFolder = folderInfo_Write;
				string oldFolderPath = folderPath;

				FileStream fsMboxFIle = null;
				BinaryReader brMboxFile = null;
				MboxrdStorageReader mboxReader = null;
				try
				{
					// The BinaryReader shares the stream with the mbox reader, so the raw bytes of
					// each parsed message can be read again by seeking on the same stream.
					fsMboxFIle = new FileStream(strTreePath, FileMode.Open, FileAccess.Read);
					brMboxFile = new BinaryReader(fsMboxFIle);
					mboxReader = new MboxrdStorageReader(fsMboxFIle, false);
				}
				catch (Exception ex)
				{
					// Sets IsCancelled, the same flag the message loop checks to stop, before
					// returning.
					IsCancelled = true;
					TopMostMessageBox.Show(ex.Message, LicenseText);
					return;
				}

				FileStream _fileWriteStreamToMboxFile = null;
				string _readedLine = string.Empty;
				string _messageContainer = strCurrentFolder;
				String fileName = string.Empty;
				// gap is reused later as the loop flag of the subfolder walk.
				int gap = strTreePath.LastIndexOf('\\');

				if (gap != -1)
				{
					fileName = strTreePath.Substring(gap + 1);
					String strTempFileName = fileName;
					// Long names keep only their last 40 characters, prefixed with the resource
					// 7407 text; a 52-character name loses its first 12 characters. LastError
					// receives the result.
					if (strTempFileName.Length > 40)
					{
						strTempFileName = strTempFileName.Remove(0, strTempFileName.Length - 40);
						strTempFileName = StringResources.ReadString(7407) + strTempFileName;
					}
					LastError = strTempFileName;
				}

				MailMessage msg = null;
				int gTotalMessageCountInMboxFile = 0;

				try
				{
					// A failure here leaves the count at 0 or msg null, and either one sends the
					// file to the line-based scan below.
					gTotalMessageCountInMboxFile = mboxReader.GetTotalItemsCount();
					msg = mboxReader.ReadNextMessage();
				}
				catch
				{
				}

				// loadMessgesCount counts written messages and is part of every temp and output
				// name built below, so names differ from message to message.
				int loadMessgesCount = 0;
				string _eachLineOfMessages = string.Empty;
				string messageText = string.Empty;
				string tempMessagePath = System.IO.Path.GetTempPath();
				bool _bIsReadLastBuildMessage = false;
				StreamReader stringMboxFileReader = null;
				FileStream temporaryMessageReader = null;

				// Fallback when the library sees at most one item or cannot return a first
				// message. The source streams are closed and fsMboxFIle is set to null, so the
				// raw-byte read in the loop throws, b stays null, and these messages are written
				// without the header-path matching and text rewrite.
				if (gTotalMessageCountInMboxFile <= 1 || msg == null)
				{
					gTotalMessageCountInMboxFile = 0;
					try
					{
						mboxReader.Dispose();
						brMboxFile.Close();
						fsMboxFIle.Close();
						fsMboxFIle = null;
					}
					catch
					{
					}
					stringMboxFileReader = new StreamReader(strTreePath);
					if (stringMboxFileReader != null)
					{
						_eachLineOfMessages = string.Empty;
						messageText = string.Empty;
						tempMessagePath = System.IO.Path.GetTempPath();
						// The chunk temp file is the temp folder plus resource 27031 plus the
						// current message count.
						tempMessagePath = tempMessagePath + StringResources.ReadString(27031) + loadMessgesCount.ToString();
						// Each line is appended followed by the resource 27058 text. A line that
						// starts with either marker ends the current chunk, but only when text is
						// already collected, so a marker on the first line simply opens the first
						// chunk.
						while ((_eachLineOfMessages = stringMboxFileReader.ReadLine()) != null)
						{
							if (_eachLineOfMessages.IndexOf(StringResources.ReadString(27036)) == 0 || _eachLineOfMessages.IndexOf(StringResources.ReadString(27047)) == 0)
							{
								if (messageText.Length > 0)
								{
									try
									{
										// The collected chunk is written to the temp file, and the
										// marker line starts the next chunk; then the chunk is
										// parsed alone by a new reader over that temp file.
										File.WriteAllBytes(tempMessagePath, Encoding.UTF8.GetBytes(messageText));
										messageText = _eachLineOfMessages;
										messageText += StringResources.ReadString(27058);
										temporaryMessageReader = new FileStream(tempMessagePath, FileMode.Open, FileAccess.Read);
										mboxReader = new MboxrdStorageReader(temporaryMessageReader, false);
										msg = mboxReader.ReadNextMessage();
										if (msg != null)
										{
											_bIsReadLastBuildMessage = true;
										}
									}
									catch
									{
									}
									// The scan stops at the first chunk boundary whether parsing
									// worked or not; the remaining lines are read inside the
									// message loop only when _bIsReadLastBuildMessage was set
									// here.
									break;
								}
							}
							messageText += _eachLineOfMessages;
							messageText += StringResources.ReadString(27058);
						}
						// Reached when the file has no second marker: the whole text is one chunk
						// and is parsed the same way.
						if (messageText.Length > 0 && !_bIsReadLastBuildMessage)
						{
							tempMessagePath = System.IO.Path.GetTempPath();
							tempMessagePath = tempMessagePath + StringResources.ReadString(27031) + loadMessgesCount.ToString();
							File.WriteAllBytes(tempMessagePath, Encoding.UTF8.GetBytes(messageText));
							temporaryMessageReader = new FileStream(tempMessagePath, FileMode.Open, FileAccess.Read);
							mboxReader = new MboxrdStorageReader(temporaryMessageReader, false);
							msg = mboxReader.ReadNextMessage();
							if (msg != null)
							{
								_bIsReadLastBuildMessage = true;
							}
						}
					}
				}
				// Type 22 writes an OPIM entry named after the last segment of folderPath. Type 4
				// opens one writer at folderPath plus resource 15664, the current time formatted
				// with resource 27063, and resource 27096. Either can be replaced per message when
				// a header path maps to a subfolder.
				if (iSavingType == 22 || (iSavingType == 4 && msg != null))
				{
					fileName = string.Empty;
					int separatorIndex = folderPath.LastIndexOf('\\');
					if (separatorIndex != -1)
					{
						fileName = folderPath.Substring(separatorIndex + 1);
					}
					if (iSavingType == 22)
					{
						OpimExporter.WriteOPIM(folderPath + StringResources.ReadString(7414) + fileName, OPIMType.MBox);
					}
					else
					{
						string dt = DateTime.Now.ToString(StringResources.ReadString(27063));
						fileName = StringResources.ReadString(15664) + dt + StringResources.ReadString(27096);
						string path = folderPath + StringResources.ReadString(7414) + fileName;
						MboxWriter = new MboxrdStorageWriter(path, false);
					}
				}

				string msgTempPath = System.IO.Path.GetTempPath();
				// lastPostion is where the previous message's raw bytes ended in the source
				// stream. tPstCount is the written-message count at which the next PST size check
				// runs.
				long lastPostion = 0;
				List<string> toPath = new List<string>();
				int tPstCount = 100;
				// The value left by the last message read is the one the log step at the end
				// tests.
				bool bPblIsRTF = false;
				// Each pass handles one message, then loads the next one either from the native
				// reader or from the next line-based chunk.
				while (msg != null)
				{
					try
					{
						if (IsCancelled)
						{
							break;
						}

						// With IsRegistryFound set, processing stops once 20 attachments have been
						// counted; the same check is repeated per path entry and per saved
						// attachment.
						if (IsRegistryFound && iAttachmentsInCurrentFolder >= 20)
						{
							break;
						}

						bool is_bodyHTML = false;
						bool chk_header = true;
						bPblIsRTF = false;

						if (toPath.Count > 0 && toPath != null) toPath.Clear();
						// A header whose key equals resource 27107 marks the message as carrying
						// folder paths; the first match ends the scan.
						HeaderCollection MsgHeader = msg.Headers;
						for (int i = 0; i < MsgHeader.Count; i++)
						{
							try
							{
								String keyvalue = MsgHeader.GetKey(i);
								if (keyvalue == StringResources.ReadString(27107))
								{
									bPblIsRTF = true;
									break;
								}
							}
							catch { }
						}
						// When ForceUtf8CheckBox is shown but unchecked, the path header is
						// ignored and the message falls back to the default entry.
						if (ForceUtf8CheckBox.Visible && !ForceUtf8CheckBox.Checked) bPblIsRTF = false;

						try
						{
							if (bPblIsRTF)
							{
								// From each value of that header, marker texts are removed (two of
								// them set is_bodyHTML); the value is then trimmed, normalized and
								// split at commas, with resource 24887 replaced by resource 7414
								// in each part. A value holding two comma-separated paths gives
								// two entries, and the message is handled once per entry.
								String[] values = MsgHeader.GetValues(StringResources.ReadString(27107));
								for (int i = 0; i < values.Length; i++)
								{
									try
									{
										String value = values[i];

										value = value.Replace(StringResources.ReadString(27136), "");
										value = value.Replace(StringResources.ReadString(27167), "");
										if (value.IndexOf(StringResources.ReadString(27188), 0) != -1)
										{
											is_bodyHTML = true;
										}
										value = value.Replace(StringResources.ReadString(27188), "");
										if (value.IndexOf(StringResources.ReadString(27203), 0) != -1)
										{
											is_bodyHTML = true;
										}
										value = value.Replace(StringResources.ReadString(27203), "");
										value = value.Replace(StringResources.ReadString(27218), "");
										value = value.Trim();
										NormalizeConvertedText(ref value);

										while (true)
										{
											int comaIndex = value.IndexOf(',', 0);
											if (comaIndex != -1)
											{
												string tempFilenameString = value.Substring(0, comaIndex);
												value = value.Remove(0, comaIndex + 1);
												tempFilenameString = tempFilenameString.Replace(StringResources.ReadString(24887), StringResources.ReadString(7414));
												toPath.Add(tempFilenameString);
											}
											else
											{
												value = value.Replace(StringResources.ReadString(24887), StringResources.ReadString(7414));
												toPath.Add(value);
												break;
											}
										}
									}
									catch { }
								}
							}
							else
							{
								// Without the header there is one default entry from resource
								// 27237, so the entry loop below runs once.
								bPblIsRTF = false;
								toPath.Add(StringResources.ReadString(27237));
							}
						}
						catch
						{
							// Any failure while reading the header values also falls back to the
							// single default entry.
							if (toPath != null)
								toPath.Clear();
							bPblIsRTF = false;
							toPath.Add(StringResources.ReadString(27237));
						}

						string oldBody = string.Empty;

						byte[] b = null;

						string tempFile = string.Empty;
						MapiMessage msgmapi = null;
						try
						{
							// read the bytes of the current message and remember where it ended,
							// so the next message's bytes are read from that position
							long curPosition = fsMboxFIle.Position;
							long setPostion = fsMboxFIle.Seek(lastPostion, SeekOrigin.Begin);
							// After ReadBytes the stream is back at curPosition, so the library's
							// next read starts where it stopped. Positions 0 and then 1500 give b
							// 1500 bytes and set lastPostion to 1500.
							b = brMboxFile.ReadBytes((int)(curPosition - lastPostion));
							lastPostion = curPosition;
						}
						catch { }

						try
						{
							// If the raw text holds resource 27136, the message is treated as
							// path-carrying even without the header.
							oldBody = Encoding.UTF8.GetString(b);

							if (oldBody.IndexOf(StringResources.ReadString(27136), 0) != -1)
							{
								bPblIsRTF = true;
								// Only when the library found no body: the raw text has resource
								// 27244 replaced by 27295 and is reloaded from a temp file named
								// with the count.
								if (oldBody.IndexOf(StringResources.ReadString(27244)) != -1 && msg.Body == "")
								{
									try
									{
										oldBody = oldBody.Replace(StringResources.ReadString(27244), StringResources.ReadString(27295));
										tempFile = System.IO.Path.GetTempPath();
										tempFile = tempFile + StringResources.ReadString(27358) + loadMessgesCount.ToString() + StringResources.ReadString(27365);
										if (File.Exists(tempFile))
										{
											File.Delete(tempFile);
										}
										File.WriteAllBytes(tempFile, Encoding.UTF8.GetBytes(oldBody));
										msg = MailMessage.Load(tempFile);
									}
									catch
									{
									}
								}
							}
						}
						catch
						{
						}

						// Repeated because the raw-text check above can set bPblIsRTF again.
						if (ForceUtf8CheckBox.Visible && !ForceUtf8CheckBox.Checked) { bPblIsRTF = false; }

						// One pass per path entry; each accepted pass writes the message once
						// more.
						for (int i = 0; i < toPath.Count; i++)
						{
							if (IsRegistryFound && iAttachmentsInCurrentFolder >= 20)
							{
								break;
							}
							// Each entry starts from the same PST folder, output path and folder
							// name, since an earlier entry's subfolder walk appended to
							// folderPath.
							folderInfo_Write = CurrentFolder;
							folderPath = oldFolderPath;

							strCurrentFolder = _messageContainer;
							_readedLine = toPath[i];
							// With bPblIsRTF false, _readedLine is empty, so matching is skipped,
							// chk_header stays true, and the message goes to the base folder.
							if (bPblIsRTF == false)
							{
								_readedLine = string.Empty;
							}

							if (b != null)
							{
								try
								{
									if (_readedLine.Length > 0)
									{
										// From here the message is written for this entry only if
										// an entry of ListSelectedPath matches it.
										chk_header = false;
										bool isOldSavingMechenism = false;
										for (int j = 0; j < ListSelectedPath.Count; j++)
										{
											// An entry counts when it contains the mbox path,
											// ignoring case. The text after the mbox path, without
											// a leading 7414 string, is the selected subpath; an
											// entry equal to the mbox path itself accepts any
											// header path.
											isOldSavingMechenism = ListSelectedPath[j].ToLower().Contains(strTreePath.ToLower());
											if (isOldSavingMechenism)
											{
												string temp = ListSelectedPath[j];
												temp = temp.Replace(strTreePath, "");
												if (temp.Length > 0)
												{
													string firstValue = temp.Substring(0, 1);
													if (firstValue == StringResources.ReadString(7414))
														temp = temp.Remove(0, 1);
												}
												string subFolderPath = temp;
												if (subFolderPath.Length == 0)
												{
													subFolderPath = _readedLine;
													temp = _readedLine;
												}
												if (subFolderPath == _readedLine)
												{
													chk_header = true;
													// In PST mode a match only enables writing; no
													// folders are made and folderPath stays at the base.
													if (PstOptionRadio.Checked == true)
													{
														break;
													}
													// Resource 27374 is replaced by 7414, then each
													// backslash-separated part is sanitized and appended
													// to folderPath, creating the folder when missing;
													// "Inbox\Sub" under the base gives base\Inbox, then
													// base\Inbox\Sub.
													temp = temp.Replace(StringResources.ReadString(27374), StringResources.ReadString(7414));
													gap = 1;
													while (gap != -1)
													{
														gap = temp.IndexOf('\\');
														if (gap != -1)
														{
															string folderName = temp.Substring(0, gap);
															SanitizeFileName(ref folderName);
															if (!Directory.Exists(folderPath + '\\' + folderName))
															{
																folderPath += '\\' + folderName;
																Directory.CreateDirectory(folderPath);
															}
															else
															{
																folderPath += '\\' + folderName;
															}
															temp = temp.Remove(0, gap + 1);
														}
														else
														{
															string folderName = temp;
															SanitizeFileName(ref folderName);
															if (!Directory.Exists(folderPath + '\\' + folderName))
															{
																folderPath += '\\' + folderName;
																Directory.CreateDirectory(folderPath);
															}
															else
															{
																folderPath += '\\' + folderName;
															}
															break;
														}
													}

													// Same output setup as before the loop, now for the
													// subfolder. For type 4 the file is named after the
													// subfolder plus resource 27096; the previous writer
													// and stream are closed first, and an existing file
													// is opened for append so later messages for that
													// folder join it.
													if (iSavingType == 22 || (iSavingType == 4 && msg != null))
													{
														fileName = string.Empty;
														int separatorIndex = folderPath.LastIndexOf('\\');
														if (separatorIndex != -1)
														{
															fileName = folderPath.Substring(separatorIndex + 1);
														}
														if (iSavingType == 22)
														{
															OpimExporter.WriteOPIM(folderPath + StringResources.ReadString(7414) + fileName, OPIMType.MBox);
														}
														else
														{
															fileName = fileName + StringResources.ReadString(27096);
															string path = folderPath + StringResources.ReadString(7414) + fileName;
															if (File.Exists(path))
															{
																try
																{
																	if (_fileWriteStreamToMboxFile != null)
																	{
																		_fileWriteStreamToMboxFile.Close();
																		_fileWriteStreamToMboxFile = null;
																	}
																	if (MboxWriter != null)
																	{
																		MboxWriter.Dispose();
																		MboxWriter = null;
																	}
																}
																catch
																{
																}
																_fileWriteStreamToMboxFile = new FileStream(path, FileMode.Append, FileAccess.Write);
																MboxWriter = new MboxrdStorageWriter(_fileWriteStreamToMboxFile, false);
															}
															else
															{
																try
																{
																	if (_fileWriteStreamToMboxFile != null)
																	{
																		_fileWriteStreamToMboxFile.Close();
																		_fileWriteStreamToMboxFile = null;
																	}
																	if (MboxWriter != null)
																	{
																		MboxWriter.Dispose();
																		MboxWriter = null;
																	}
																}
																catch
																{
																}
																_fileWriteStreamToMboxFile = new FileStream(path, FileMode.Create, FileAccess.Write);
																MboxWriter = new MboxrdStorageWriter(_fileWriteStreamToMboxFile, false);
															}

														}

													}
													// The first matching entry of ListSelectedPath ends
													// the search.
													break;
												}
											}
										}
									}

									// The text is rewritten only when the raw body holds at least
									// one of the markers 27385, 27402 or 27445.
									if (chk_header == true)
									{
										bool headerHtml;
										if (oldBody.IndexOf(StringResources.ReadString(27385), 0) == -1 && oldBody.IndexOf(StringResources.ReadString(27402), 0) == -1)
										{
											headerHtml = oldBody.IndexOf(StringResources.ReadString(27445), 0) == -1;
										}
										else
										{
											headerHtml = false;
										}
										if (!headerHtml)
										{
											// Three patterns are replaced with resource 27551 and
											// two removed, ignoring case, before the attachment
											// markers are handled.
											oldBody = Regex.Replace(oldBody, StringResources.ReadString(27480), StringResources.ReadString(27551), RegexOptions.IgnoreCase);
											oldBody = Regex.Replace(oldBody, StringResources.ReadString(27598), StringResources.ReadString(27551), RegexOptions.IgnoreCase);
											oldBody = Regex.Replace(oldBody, StringResources.ReadString(27657), StringResources.ReadString(27551), RegexOptions.IgnoreCase);
											oldBody = Regex.Replace(oldBody, StringResources.ReadString(27720), "", RegexOptions.IgnoreCase);
											oldBody = Regex.Replace(oldBody, StringResources.ReadString(27741), "", RegexOptions.IgnoreCase);
											tempFile = System.IO.Path.GetTempPath();
											tempFile = tempFile + StringResources.ReadString(27358) + loadMessgesCount.ToString() + StringResources.ReadString(27365);
											// Collects file paths named in the text; those that
											// exist are attached after the text is reloaded.
											List<string> listBeforeQuote = new List<string>();
											if (oldBody.IndexOf(StringResources.ReadString(27402), 0) != -1)
											{
												// For each 27402 marker, the text inside the next
												// pair of double quotes is the path. If no file is
												// there, its name is looked for beside the mbox file
												// with resource 27764, then before resource 27781
												// with 27796. The marker through the closing quote
												// is then cut out, so the next search finds the next
												// marker; marker at 100 and quote at 150 remove 51
												// characters.
												while (true)
												{
													int iBeforeQuoteIndex = oldBody.IndexOf(StringResources.ReadString(27402), 0);
													if (iBeforeQuoteIndex == -1) break;
													String sFilePath = String.Empty;
													string quotedFileName = String.Empty;
													int iLeftQuoteIndex = oldBody.IndexOf('"', iBeforeQuoteIndex);
													int iAfterQuoteIndex = oldBody.IndexOf('"', iLeftQuoteIndex + 1);
													if (iLeftQuoteIndex != -1 && iAfterQuoteIndex != -1)
													{
														sFilePath = oldBody.Substring(0, iAfterQuoteIndex);
														sFilePath = sFilePath.Remove(0, iLeftQuoteIndex + 1);
														int pathgap = sFilePath.LastIndexOf('\\');
														quotedFileName = sFilePath;
														if (pathgap != -1)
														{
															quotedFileName = quotedFileName.Remove(0, pathgap + 1);

														}
														if (!File.Exists(sFilePath))
														{
															string temp = strTreePath;
															if (File.GetAttributes(strTreePath).HasFlag(FileAttributes.Directory))
															{
																int lgap = temp.IndexOf('\\', strTreePath.Length + 1);
																if (lgap == -1)
																{
																	lgap = temp.IndexOf('\\', strTreePath.Length);
																}
																if (lgap != -1)
																{
																	temp = temp.Substring(0, lgap);
																	String FilePath = temp + StringResources.ReadString(27764);
																	FilePath += quotedFileName;
																	if (File.Exists(FilePath))
																	{
																		sFilePath = FilePath;
																	}
																}
															}
															else
															{
																int lgap = temp.LastIndexOf('\\');
																if (lgap != -1)
																{
																	temp = temp.Substring(0, lgap);
																	String FilePath = temp + StringResources.ReadString(27764);
																	FilePath += quotedFileName;
																	if (File.Exists(FilePath))
																	{
																		sFilePath = FilePath;
																	}
																	else
																	{
																		lgap = temp.IndexOf(StringResources.ReadString(27781));
																		if (lgap != -1)
																		{
																			temp = temp.Substring(0, lgap);
																			String fallbackPath = temp + StringResources.ReadString(27796);
																			fallbackPath += quotedFileName;
																			if (File.Exists(fallbackPath))
																			{
																				sFilePath = fallbackPath;
																			}
																		}
																	}
																}
															}
														}
														// Added whether found or not; the File.Exists check
														// at attach time drops missing paths.
														listBeforeQuote.Add(sFilePath);
														oldBody = oldBody.Remove(iBeforeQuoteIndex, iAfterQuoteIndex - iBeforeQuoteIndex + 1);
													}
													else break;
												}

											}
											int PositionStart;
											if (oldBody.IndexOf(StringResources.ReadString(27445), 0) != -1)
											{
												// For each 27445 marker the path starts 18
												// characters past it and ends before the next colon;
												// it is kept only when found beside the mbox file
												// (27825) or before resource 27781 (27846). Marker
												// at 200 and colon at 240 give characters 218 to 239
												// as path and remove characters 200 to 276, 36 past
												// the colon.
												while (true)
												{
													int iBeforeQuoteIndex = oldBody.IndexOf(StringResources.ReadString(27445), 0);
													if (iBeforeQuoteIndex == -1) break;
													String sFilePath = String.Empty;
													int iLeftQuoteIndex = iBeforeQuoteIndex + 17;
													int iAfterQuoteIndex = oldBody.IndexOf(':', iLeftQuoteIndex + 1);
													if (iLeftQuoteIndex != -1 && iAfterQuoteIndex != -1)
													{
														sFilePath = oldBody.Substring(0, iAfterQuoteIndex);
														sFilePath = sFilePath.Remove(0, iLeftQuoteIndex + 1);
														string temp = strTreePath;
														if (File.GetAttributes(strTreePath).HasFlag(FileAttributes.Directory))
														{
															PositionStart = temp.IndexOf('\\', strTreePath.Length + 1);
															if (PositionStart == -1)
															{
																PositionStart = temp.IndexOf('\\', strTreePath.Length);
															}
															if (PositionStart != -1)
															{
																temp = temp.Substring(0, PositionStart);
																String FilePath = temp + StringResources.ReadString(27825);
																FilePath += sFilePath;
																if (File.Exists(FilePath))
																{
																	sFilePath = FilePath;
																	listBeforeQuote.Add(sFilePath);
																}
															}
														}
														else
														{
															PositionStart = temp.LastIndexOf('\\');
															if (PositionStart != -1)
															{
																temp = temp.Substring(0, PositionStart);
																String FilePath = temp + StringResources.ReadString(27825);
																FilePath += sFilePath;
																if (File.Exists(FilePath))
																{
																	sFilePath = FilePath;
																	listBeforeQuote.Add(sFilePath);
																}
																else
																{
																	PositionStart = temp.IndexOf(StringResources.ReadString(27781));
																	if (PositionStart != -1)
																	{
																		temp = temp.Substring(0, PositionStart);
																		String fallbackPath = temp + StringResources.ReadString(27846);
																		fallbackPath += sFilePath;
																		if (File.Exists(fallbackPath))
																		{
																			sFilePath = fallbackPath;
																			listBeforeQuote.Add(sFilePath);
																		}
																	}
																}
															}
														}

														oldBody = oldBody.Remove(iBeforeQuoteIndex, iAfterQuoteIndex - iBeforeQuoteIndex + 1 + 36);
													}
													else break;
												}
											}
											if (oldBody.Length > 0)
											{
												try
												{
													// The cleaned text is saved as UTF-8, the encoding
													// it was decoded from, and loaded again.
													File.WriteAllBytes(tempFile, Encoding.UTF8.GetBytes(oldBody));
													msg = MailMessage.Load(tempFile);

													// Attachments are added to the reloaded message, so
													// they are not lost by the reload.
													for (PositionStart = 0; PositionStart < listBeforeQuote.Count; PositionStart++)
													{
														if (File.Exists(listBeforeQuote[PositionStart]))
														{
															Attachment attachment = new Attachment(listBeforeQuote[PositionStart]);
															msg.Attachments.Add(attachment);
														}
													}
												}
												catch
												{
												}
											}
										}
									}
								}
								catch
								{
								}

							}

							if (chk_header == true)
							{
								// The count rises only for messages actually written.
								loadMessgesCount++;
								ShowStatus(loadMessgesCount);
								try
								{
									msg.BodyEncoding = Encoding.UTF8;
								}
								catch
								{
								}

								// msgOld keeps the MailMessage form, which types 1 and 4 save;
								// types 0 and 3 use msgmapi.
								msgmapi = MapiMessage.FromMailMessage(msg, MapiConversionOptions.UnicodeFormat);
								MailMessage msgOld = msg;
								try
								{
									// If the first five characters of the MAPI body, trimmed,
									// contain resource 22628, the message is saved as EML,
									// resource 27879 is replaced by 27900 in it, and it is
									// reloaded and converted again with default options. A body
									// under five characters throws and is written unchanged.
									string name = msgmapi.Body.Substring(0, 5);
									name = name.Trim();
									bool msseg = name.Contains(StringResources.ReadString(22628));
									if (msseg)
									{
										try
										{
											msgTempPath = System.IO.Path.GetTempPath();
											msgTempPath = msgTempPath + loadMessgesCount.ToString() + StringResources.ReadString(27365);
											if (File.Exists(msgTempPath))
												File.Delete(msgTempPath);
											msgOld.Save(msgTempPath, Aspose.Email.SaveOptions.DefaultEml);
											if (File.Exists(msgTempPath))
											{
												Byte[] byTemp = File.ReadAllBytes(msgTempPath);
												String sTemp = Encoding.UTF8.GetString(byTemp);
												sTemp = sTemp.Replace(StringResources.ReadString(27879), StringResources.ReadString(27900));
												File.WriteAllBytes(msgTempPath, Encoding.UTF8.GetBytes(sTemp));
												msgOld = MailMessage.Load(msgTempPath);
												msgmapi = MapiMessage.FromMailMessage(msgOld);
											}
										}
										catch
										{
										}
									}
								}
								catch
								{
								}

								// The saving type chooses one output; types 22 and 12 write
								// nothing per message here.
								if (iSavingType == 0)
								{
									try
									{
										// With PstSizeLimitCheckBox checked, CheckPstSize runs at
										// 100, 200 and so on written messages and gets
										// folderInfo_Write by ref, so it can change the target
										// folder.
										if (PstSizeLimitCheckBox.Checked == true && loadMessgesCount >= tPstCount)
										{
											CheckPstSize(ref folderInfo_Write, strTreePath, strCurrentFolder);
											tPstCount = tPstCount + 100;
										}

										// Messages whose path header held either HTML marker get
										// the MSGFLAG_NRN_PENDING flag.
										if (is_bodyHTML == true)
										{
											msgmapi.SetMessageFlags(MapiMessageFlags.MSGFLAG_NRN_PENDING);
										}

										string result = folderInfo_Write.AddMessage(msgmapi);
									}
									catch (Exception ex)
									{
										// As when the file cannot be opened: the user is told, and
										// the run stops instead of going on without the message.
										IsCancelled = true;
										TopMostMessageBox.Show(ex.Message, LicenseText);
									}
								}
								else if (iSavingType == 1)
								{
									string messageFileName = string.Empty;
									string messageFilePath = string.Empty;
									messageFileName = BuildMessageFileName(msgmapi, msgOld, loadMessgesCount);
									messageFilePath = folderPath + StringResources.ReadString(7414) + messageFileName + StringResources.ReadString(27919);
									// On a name clash, resource 20646 and the count are inserted
									// before the extension.
									if (File.Exists(messageFilePath))
									{
										messageFilePath = string.Empty;
										messageFilePath = folderPath + StringResources.ReadString(7414) + messageFileName + StringResources.ReadString(20646) + loadMessgesCount + StringResources.ReadString(27919);
									}
									try
									{
										// A file is created at the chosen path to test the name.
										// If none results, the count alone becomes the name;
										// otherwise the test file is deleted before the save.
										FileStream fileStream = File.Create(messageFilePath);
										try
										{
											File.Create(messageFilePath).Close();
										}
										finally
										{
											if (fileStream != null)
												fileStream.Dispose();
										}
									}
									catch
									{
									}
									if (!File.Exists(messageFilePath))
									{
										messageFilePath = folderPath + StringResources.ReadString(7414) + loadMessgesCount + StringResources.ReadString(27919);
									}
									else
									{
										File.Delete(messageFilePath);
									}
									MsgSaveOptions mso = new MsgSaveOptions(MailMessageSaveType.OutlookMessageFormatUnicode);
									mso.PreserveOriginalDates = true;
									msgOld.Save(messageFilePath, mso);
								}
								else if (iSavingType == 3)
								{
									// Each attachment is named from LongFileName, else
									// DisplayName, else FileName, with any directory part
									// stripped.
									foreach (MapiAttachment mapiAttachment in msgmapi.Attachments)
									{
										try
										{
											string attFilename = string.Empty;
											if (mapiAttachment.LongFileName != null)
											{
												attFilename = mapiAttachment.LongFileName;
											}
											else if (mapiAttachment.DisplayName != null)
											{
												attFilename = mapiAttachment.DisplayName;
											}
											else if (mapiAttachment.FileName != null)
											{
												attFilename = mapiAttachment.FileName;
											}
											attFilename = System.IO.Path.GetFileName(attFilename);

											string attSavingFolder = folderPath;
											if (!Directory.Exists(attSavingFolder))
											{
												Directory.CreateDirectory(attSavingFolder);
											}
											try
											{
												string fileSavingPath = attSavingFolder + StringResources.ReadString(7414) + attFilename;
												if (File.Exists(fileSavingPath))
												{
													// Taken names get a prefix of 1 to 1999 plus
													// resource 20649; if all are taken, the attachment
													// is skipped.
													for (int index = 1; index < 2000; index++)
													{
														fileSavingPath = attSavingFolder + StringResources.ReadString(7414) + index + StringResources.ReadString(20649) + attFilename;
														if (!File.Exists(fileSavingPath))
															break;
													}
												}
												if (!File.Exists(fileSavingPath))
												{
													mapiAttachment.Save(fileSavingPath);
													iAttachmentsInCurrentFolder++;
													// This break leaves only the attachment loop; the
													// entry and message loops check the same cap.
													if (IsRegistryFound && iAttachmentsInCurrentFolder >= 20)
														break;
												}
											}
											catch
											{
											}
										}
										catch
										{
										}
									}
								}
								else if (iSavingType == 4)
								{
									try
									{
										// Type 4 writes the message without attachments, yet their
										// number still counts toward the 20 cap.
										if (msgOld.Attachments != null && msgOld.Attachments.Count > 0)
										{
											iAttachmentsInCurrentFolder = iAttachmentsInCurrentFolder + msgOld.Attachments.Count;
											msgOld.Attachments.Clear();
										}
									}
									catch
									{
									}
									MboxWriter.WriteMessage(msgOld);
								}

								// tempFile is only set when the text was rewritten; msgTempPath
								// may still name an earlier message's file.
								if (File.Exists(msgTempPath))
									File.Delete(msgTempPath);
								if (File.Exists(tempFile))
									File.Delete(tempFile);

								// In PST mode a message is written for its first accepted entry
								// only.
								if (PstOptionRadio.Checked == true)
								{
									break;
								}
							}
						}
					}
					catch
					{
					}

					// In line-based mode the chunk file and its reader are released, and the next
					// chunk is cut from where the StreamReader stopped.
					if (_bIsReadLastBuildMessage == true)
					{
						_bIsReadLastBuildMessage = false;
						try
						{
							if (temporaryMessageReader != null)
							{
								temporaryMessageReader.Close();
								File.Delete(tempMessagePath);
							}
							mboxReader.Dispose();
							mboxReader = null;
							msg.Dispose();
							msg = null;
						}
						catch
						{
						}

						bool tempMsg = false;
						int iEachFileLinesCount = 0;
						tempMessagePath = System.IO.Path.GetTempPath();
						tempMessagePath = tempMessagePath + StringResources.ReadString(27031) + loadMessgesCount.ToString();
						while ((_eachLineOfMessages = stringMboxFileReader.ReadLine()) != null)
						{
							if (IsCancelled)
								break;
							iEachFileLinesCount++;

							// iEachFileLinesCount counts lines for this chunk only; past 10000 the
							// busy indicator is shown until the scan ends.
							if (iEachFileLinesCount > 10000 && !tempMsg)
							{
								tempMsg = true;
								SetBusyVisible(true);
							}

							if (_eachLineOfMessages.IndexOf(StringResources.ReadString(27036)) == 0 || _eachLineOfMessages.IndexOf(StringResources.ReadString(27047)) == 0)
							{
								if (messageText.Length > 0)
								{
									try
									{
										File.WriteAllBytes(tempMessagePath, Encoding.UTF8.GetBytes(messageText));
										messageText = _eachLineOfMessages;
										messageText += StringResources.ReadString(27058);
										temporaryMessageReader = new FileStream(tempMessagePath, FileMode.Open, FileAccess.Read);
										mboxReader = new MboxrdStorageReader(temporaryMessageReader, false);
										msg = mboxReader.ReadNextMessage();
										if (msg != null)
										{
											_bIsReadLastBuildMessage = true;
											break;
										}
										// A chunk the library could not parse is discarded, and
										// the scan goes on to the next marker. The marker line
										// already starts the next chunk, so it is not added again.
										if (temporaryMessageReader != null)
										{
											temporaryMessageReader.Close();
											File.Delete(tempMessagePath);
										}
										continue;
									}
									catch
									{
									}
								}
							}
							messageText += _eachLineOfMessages;
							messageText += StringResources.ReadString(27058);
						}
						// A cancelled scan matches neither branch below; msg was already set to
						// null when the chunk was released, so the loop ends.
						SetBusyVisible(false);
						// At end of file, leftover text is parsed as the last chunk and
						// messageText is cleared, so the next pass reads no line and ends with msg
						// null.
						if (_eachLineOfMessages == null && messageText.Length > 0 && _bIsReadLastBuildMessage == false)
						{
							tempMessagePath = System.IO.Path.GetTempPath();
							tempMessagePath = tempMessagePath + StringResources.ReadString(27031) + loadMessgesCount.ToString();
							File.WriteAllBytes(tempMessagePath, Encoding.UTF8.GetBytes(messageText));
							messageText = string.Empty;
							temporaryMessageReader = new FileStream(tempMessagePath, FileMode.Open, FileAccess.Read);
							mboxReader = new MboxrdStorageReader(temporaryMessageReader, false);
							msg = mboxReader.ReadNextMessage();
							if (msg != null)
							{
								_bIsReadLastBuildMessage = true;
							}
						}
						else if (_eachLineOfMessages == null && messageText.Length == 0)
						{
							msg = null;
							stringMboxFileReader.Close();
							stringMboxFileReader = null;
						}
					}
					else
					{
						try
						{
							// Native mode reads the next message from the same stream; a null
							// result ends the loop.
							msg = mboxReader.ReadNextMessage();
						}
						catch
						{
							// One retry after a failed read. If the retry also fails, msg is set
							// to null, so processing of this file ends and the file is closed below.
							try
							{
								msg = mboxReader.ReadNextMessage();
							}
							catch
							{
								msg = null;
							}
						}
					}
				}


				try
				{
					// Releases the reader and source streams; errors are ignored because in
					// line-based mode they were closed earlier.
					if (mboxReader != null)
					{
						mboxReader.Dispose();
						brMboxFile.Close();
						fsMboxFIle.Close();
						fsMboxFIle = null;
					}
				}
				catch
				{
				}
				try
				{
					// The StreamReader is non-null here only if the line-based scan ended before
					// the end of the file.
					if (stringMboxFileReader != null)
					{
						stringMboxFileReader.Close();
						stringMboxFileReader = null;
					}
				}
				catch
				{
				}
				// Type 4 closes its writer and stream inside a catch; type 12 does the same
				// without one.
				if (iSavingType == 4 && MboxWriter != null)
				{
					try
					{
						if (_fileWriteStreamToMboxFile != null)
						{
							_fileWriteStreamToMboxFile.Close();
							_fileWriteStreamToMboxFile = null;
						}
						if (MboxWriter != null)
						{
							MboxWriter.Dispose();
							MboxWriter = null;
						}
					}
					catch
					{
					}
				}
				else if (iSavingType == 12 && MboxWriter != null)
				{
					if (_fileWriteStreamToMboxFile != null)
					{
						_fileWriteStreamToMboxFile.Close();
						_fileWriteStreamToMboxFile = null;
					}
					if (MboxWriter != null)
					{
						MboxWriter.Dispose();
						MboxWriter = null;
					}
				}
				try
				{
					// Logs the mbox path, then a line with the attachment count: resource 27943
					// for type 3, otherwise 27986. Both bPblIsRTF branches build the same text.
					string sFolderID = StringResources.ReadString(27928) + strTreePath;
					AppendToLogFile(sFolderID);
					if (bPblIsRTF)
					{
						if (iSavingType == 3)
							sFolderID = StringResources.ReadString(27943) + StringResources.ReadString(17294) + iAttachmentsInCurrentFolder.ToString();
						else
							sFolderID = StringResources.ReadString(27986) + StringResources.ReadString(17294) + iAttachmentsInCurrentFolder.ToString();
					}
					else
					{
						if (iSavingType == 3)
							sFolderID = StringResources.ReadString(27943) + StringResources.ReadString(17294) + iAttachmentsInCurrentFolder.ToString();
						else
							sFolderID = StringResources.ReadString(27986) + StringResources.ReadString(17294) + iAttachmentsInCurrentFolder.ToString();
					}
					AppendToLogFile(sFolderID);
				}
				catch
				{
				}
			}
			catch
			{
			}
		}
	}
}
