/*
 * Shows a read-only license agreement and records whether the user agreed. Loading the form fills
 * the text box with a fixed RTF document. Agree sets the static boolUserAccepted flag, saves that
 * document to EULA.rtf if the file does not exist yet, and then closes. Decline closes with the
 * flag left false. Because the flag is static, code elsewhere reads it after the dialog is gone
 * instead of holding on to the form instance, and each new instance resets it, so it reflects only
 * the most recent dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace SQLServerInstanceFinder
{
    public partial class frmEULA : Form
    {
        /// <summary>
        /// Shared by all instances and outlives the form, which lets the caller check the answer
        /// after Close. It is true only after Agree was clicked on the latest instance, since the
        /// constructor clears it.
        /// </summary>
        public static bool boolUserAccepted;

        public frmEULA()
        {
            // InitializeComponent must run first, because it creates richtxtEULA and the buttons
            // and hooks up the Load and Click handlers that the rest of the class relies on.
            InitializeComponent();
            // Cleared after construction because a static value survives from an earlier dialog.
            // Without this, a second dialog closed through Decline or the title bar would still
            // report acceptance.
            boolUserAccepted = false;
        }

        /// <summary>
        /// Runs once before the form is first shown, wired up by the designer. It replaces the
        /// plain text the designer loaded from resources with the formatted agreement.
        /// </summary>
        private void frmEULA_Load(object sender, EventArgs e)
        {
            // The verbatim string doubles each quote mark to embed literal quotes in the RTF.
            // Assigning Rtf parses the markup, so text that is not valid RTF would throw here
            // instead of being displayed.
            richtxtEULA.Rtf = @"{\rtf1\fbidis\ansi\ansicpg1252\deff0\deflang1033\deflangfe1033{\fonttbl{\f0\fswiss\fprq2\fcharset161{\*\fname Arial;}Arial Greek;}}{\colortbl ;\red0\green0\blue0;\red0\green0\blue0;}\viewkind4\uc1\pard\ltrpar\sb100\sa100\cf1\b\f0\fs25 ***********************************\line\i TaldaLor SQL Server Instance Finder v1.1 - Portable Edition\line\i0 ***********************************\par\cf2\fs27 FREEWARE LICENSE\line END-USER LICENSE AGREEMENT\b0\par\b\fs24 NOTICE TO USER:\b0\line Please, read this carefully. By using all or any portion of the Software you accept all the terms and conditions of this Agreement. If you do not agree, do not use this Software.\par\line\b 1. DEFINITIONS\b0\line When used in this Agreement, the following terms shall have the respective meanings indicated, such meanings to be applicable to both the singular and plural forms of the terms defined:\line\line ""Licensor"" means TaldaLor.example. ""Licensee"" means You or Your Company, unless otherwise indicated.\line\line ""Software"" means (a) all of the contents of the files, disk(s), CD-ROM(s) or other media with which this Agreement is provided, including but not limited to ((i) registration information, i.e. License key which is unique for a registration name of the Licensee; (ii) related explanatory written materials or files (""Documentation""); and (iii) Software setup files and code samples (if any); and (b) upgrades, modified versions, updates, additions, and copies of the Software, if any, licensed to you by the Licensor (collectively, ""Updates"").\line\line ""Use"" or ""Using"" means to access, install, download, copy or otherwise benefit from using the functionality of the Software in accordance with the Documentation.\line\line ""Computer"" means an electronic device that accepts information in digital or similar form and manipulates it for a specific result based on a sequence of instructions.\line\line\b 2. GENERAL USE \b0\line You are granted a non-exclusive License to Use the downloaded Software for any purposes for an unlimited period of time.\parThe software product under this License is provided free of charge. Even though a license fee is not paid for the use of such software, it does not mean that there are no conditions for using such software.\line\line 2.1. The Software may be installed and Used by the Licensee for any legal purpose.\line\line 2.2. The Software may be installed and Used by the Licensee on any number of computers owned, leased or controlled by the Licensee.\line\line 2.3. The Software can be copied and distributed under the condition that original copyright notice and disclaimer of warranty will stay intact and the Licensee will not charge money or fees for the Software product, except to cover distribution costs.\line\line 2.4. The Licensee will not have any proprietary rights in and to the Software. The Licensee acknowledges and agrees that the Licensor retains all copyrights and other proprietary rights in and to the Software.\line\line 2.5 Use within the scope of this License is free of charge and no royalty or licensing fees shall be paid by the Licensee.\line\line\b 3. INTELLECTUAL PROPERTY RIGHTS\b0\line 3.1 This License does not transmit any intellectual rights on the Software. The Software and any copies that the Licensee is authorized by the Licensor to make are the intellectual property of and are owned by the Licensor and its suppliers. \line\line 3.2 The Software is protected by copyright, including without limitation by Copyright Law and international treaty provisions. \line\line 3.3 Any copies that the Licensee is permitted to make pursuant to this Agreement must contain the same copyright and other proprietary notices that appear on or in the Software. \line\line 3.4 The structure, organization and code of the Software are the valuable trade secrets and confidential information of the Licensor and its suppliers. The Licensee agrees not to decompile, disassemble or otherwise attempt to discover the source code of the Software.\line\line 3.5 Any attempts to reverse-engineer, copy, clone, modify or alter in any way the installer program without the Licensor's specific approval are strictly prohibited. The Licensee is not authorized to use any plug-in or enhancement that permits to save modifications to a file with software licensed and distributed by the Licensor.\line 3.6 Any information supplied by the Licensor or obtained by the Licensee, as permitted hereunder, may only be used by the Licensee for the purpose described herein and may not be disclosed to any third party or used to create any software which is substantially similar to the expression of the Software.\line\line 3.7 Trademarks shall be used in accordance with accepted trademark practice, including identification of trademarks owners' names. Trademarks can only be used to identify printed output produced by the Software and such use of any trademark does not give the Licensee any rights of ownership in that trademark.\line\line\b 4. WARRANTY\b0\line 4.1 The Licensor warrants that:\line\line 4.1.1 it owns the Software and documentation and/or is in possession of valid and existing licenses that support the terms of this agreement, \line 4.1.2 to the best of its knowledge, the Software does not infringe upon or violate any intellectual property right of a third party and the Licensor will indemnify, defend and hold the Licensee harmless in the event of a claim related thereto;\line 4.1.3 the Software does not contain any back door, time bomb, drop dead device or other routine intentionally designed by the Licensor to disable a computer program or computer instructions that alter, destroy or inhibit the processing environment.\line\line 4.2 Except those warranties specified in section 4.1 above, the Software is being delivered to the Licensee ""AS IS"" and the Licensor makes no warranty as to its use or performance. \line\line The Licensor and its suppliers do not and cannot warrant the performance or results the Licensee may obtain by using the Software. \line\line Except for any warranty, condition, representation or term to the extent to which the same cannot or may not be excluded or limited by law applicable to the Licensee in his jurisdiction, the Licensor and its suppliers make no warranties conditions, representations, or terms (express or implied whether by statute, common law, custom, usage or otherwise) as to any matter including without limitation non-infringement of third party rights, merchantability, integration, satisfactory quality, or fitness for any particular purpose.\line\line\b 5. LIMITATION OF LIABILITY\line\b0 In no event will the Licensor or its suppliers be liable for any damages, illegal actions, claims or costs whatsoever or any consequential, indirect, incidental damages, or any lost profits or lost savings, even if the Licensor has been advised of the possibility of such loss, damages, claims or costs or for any claim by any third party. \line\line In no event will the Licensee be liable to the Licensor on condition that the Licensee complies with all terms and conditions stated in this License.\line\line\b 6. NON-WAIVER\b0\line If a portion of this agreement is held unenforceable, the remainder shall be valid. It means that if one section of the Agreement is not lawful, the rest of the Agreement is still in force. A party's failure to exercise any right under this Agreement will not constitute a waiver of (a) any other terms or conditions of this Agreement, or (b) a right at any time thereafter to require exact and strict compliance with the terms of this Agreement.\par";
        }

        private void btnDecline_Click(object sender, EventArgs e)
        {
            // Closes the dialog with boolUserAccepted still false, so frmMain_Load ends the whole
            // application once the modal loop has returned.
            this.Close();
        }

        /// <summary>
        /// The flag is set before anything else, so it is already true if writing the file below
        /// throws.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            boolUserAccepted = true;
            // EULA.rtf is a relative path, resolved against the process's current working
            // directory, which is not necessarily the executable's folder. An existing file is
            // left untouched, so only the first acceptance in that directory writes it.
            if (!File.Exists("EULA.rtf"))
            {
                // Saves the Rtf property, the markup the control produces from its loaded content,
                // so the file holds the same agreement that was shown. An I/O or permission error
                // escapes this handler before Close runs.
                File.WriteAllText("EULA.rtf", richtxtEULA.Rtf);
            }
            // Closing after the write keeps the dialog open while the file is saved. The caller
            // then finds boolUserAccepted already true once the form is gone.
            this.Close();
        }
    }
}
