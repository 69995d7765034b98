/*
 * Builds the parser's data objects (operations, parentheses, prefixes, properties, punctuated
 * sentences and punctuation) from objects that reach it as handles across a native boundary. Each
 * ay* or az* argument points to a 4-byte cell that holds the integer value of a GCHandle. For each
 * non-null argument, a method reads the managed object out of the cell, stores it on the new
 * object, frees that handle and deletes the cell, so the inputs are consumed. The new object comes
 * from the matching factory in FactoryManager.Factory and is returned wrapped the same way: a
 * fresh 4-byte cell from @new holding a newly allocated GCHandle. Overloads that take row,
 * charposition and token also record a source position.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
	
	/// <summary>
	/// Takes ownership of up to three operand cells. Each non-null one is emptied into the
	/// Operation and deleted, so the caller must not use firstoper, symoper or secondoper after the
	/// call. The returned cell belongs to the caller, who releases it the way these inputs are
	/// released here.
	/// </summary>
	internal static unsafe ay* CreateOperation(CCreateObjects* creator, ay* firstoper, ay* symoper, ay* secondoper) {
		// The factory supplies the Operation. When an operand pointer is null, the matching
		// property is left as the factory set it.
		Jalnora.Architecture.Language.Parser.Data.Operation operation = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetOperationFactory().CreateOperationData();
		if ((firstoper != null)) {
			// The cell's four bytes are the handle's integer value. For a cell holding 1234, new
			// IntPtr(1234) is cast back to the GCHandle, and its Target is the managed operand.
			GCHandle firstHandle = ((GCHandle)(new IntPtr(*((int*)(firstoper)))));
			operation.FirstOper = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(firstHandle.Target));
			// The cell is read again to get the same handle for freeing. This must come after
			// Target is read, because a freed handle no longer yields its object. From here on the
			// operand stays reachable through operation.FirstOper.
			GCHandle firstReleased = ((GCHandle)(new IntPtr(*((int*)(firstoper)))));
			firstReleased.Free();
			*((int*)(firstoper)) = 0;
			// The cell is zeroed and then handed to delete, which ends its life. Any other copy of
			// this pointer now refers to freed memory.
			delete(((void*)(firstoper)));
		}
		
		// The operator symbol goes through the same read, free, zero and delete steps as the first
		// operand.
		if ((symoper != null)) {
			GCHandle symHandle = ((GCHandle)(new IntPtr(*((int*)(symoper)))));
			operation.SymOper = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(symHandle.Target));
			GCHandle symReleased = ((GCHandle)(new IntPtr(*((int*)(symoper)))));
			symReleased.Free();
			*((int*)(symoper)) = 0;
			delete(((void*)(symoper)));
		}
		
		// The order of the three operand blocks does not change the result, since each touches
		// only its own cell and its own property.
		if ((secondoper != null)) {
			GCHandle secondHandle = ((GCHandle)(new IntPtr(*((int*)(secondoper)))));
			operation.SecondOper = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(secondHandle.Target));
			GCHandle secondReleased = ((GCHandle)(new IntPtr(*((int*)(secondoper)))));
			secondReleased.Free();
			*((int*)(secondoper)) = 0;
			delete(((void*)(secondoper)));
		}
		
		// A 4-byte cell holds exactly the 32-bit handle value written into it below.
		ay* result = ((ay*)(@new(4u)));
		// completed stays false only if something between here and a return throws. The finally
		// block checks it to decide whether to give the cell back.
		bool completed = false;
		try {
			if ((result != null)) {
				// GCHandle.Alloc keeps the Operation reachable while only native code holds the
				// cell. The handle stays allocated until whoever takes the cell frees it.
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(operation)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			// When @new returns no cell, the method returns null. The operands were already taken
			// out of their cells above, so the built Operation and its operands are left to the
			// garbage collector.
			completed = true;
			return null;
			
		} finally  {
			// This is reached with completed false only when GCHandle.Alloc or the store throws.
			// Deleting the cell then keeps it from outliving the failed call, and the exception
			// still propagates.
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// Consumes the operand cells exactly like the shorter overload. The Operation then also
	/// records row, charposition and token through its ObjectBase view before it is wrapped.
	/// </summary>
	internal static unsafe ay* CreateOperation(CCreateObjects* creator, ay* firstoper, ay* symoper, ay* secondoper, int row, int charposition, int token) {
		Jalnora.Architecture.Language.Parser.Data.Operation operation = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetOperationFactory().CreateOperationData();
		// A null firstoper is allowed here as well and leaves FirstOper untouched.
		if ((firstoper != null)) {
			GCHandle firstHandle = ((GCHandle)(new IntPtr(*((int*)(firstoper)))));
			operation.FirstOper = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(firstHandle.Target));
			GCHandle firstReleased = ((GCHandle)(new IntPtr(*((int*)(firstoper)))));
			firstReleased.Free();
			*((int*)(firstoper)) = 0;
			delete(((void*)(firstoper)));
		}
		
		if ((symoper != null)) {
			GCHandle symHandle = ((GCHandle)(new IntPtr(*((int*)(symoper)))));
			operation.SymOper = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(symHandle.Target));
			GCHandle symReleased = ((GCHandle)(new IntPtr(*((int*)(symoper)))));
			symReleased.Free();
			*((int*)(symoper)) = 0;
			delete(((void*)(symoper)));
		}
		
		if ((secondoper != null)) {
			GCHandle secondHandle = ((GCHandle)(new IntPtr(*((int*)(secondoper)))));
			operation.SecondOper = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(secondHandle.Target));
			GCHandle secondReleased = ((GCHandle)(new IntPtr(*((int*)(secondoper)))));
			secondReleased.Free();
			*((int*)(secondoper)) = 0;
			delete(((void*)(secondoper)));
		}
		
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(operation)).Row = row;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(operation)).CharPosition = charposition;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(operation)).Token = token;
		// The position fields are set before the handle exists, so any reader of the returned cell
		// finds them filled. For example, row 3 and charposition 12 are carried as 3 and 12.
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(operation)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			// A null return here still means every non-null input cell was already freed and
			// deleted.
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// Wraps a bracketed group. The opening and closing marks arrive as ay* cells holding single
	/// objects, while content arrives as an az* cell whose handle targets an ObjectBaseCollection.
	/// </summary>
	internal static unsafe ay* CreateParenthesis(CCreateObjects* creator, ay* openparenthesis, az* content, ay* closeparenthesis) {
		Jalnora.Architecture.Language.Parser.Data.Parenthesis parenthesis = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetParenthesisFactory().CreateParenthesisData();
		// The opening mark is consumed first; after this block the openparenthesis pointer is no
		// longer valid.
		if ((openparenthesis != null)) {
			GCHandle openHandle = ((GCHandle)(new IntPtr(*((int*)(openparenthesis)))));
			parenthesis.OpenParenthesis = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(openHandle.Target));
			GCHandle openReleased = ((GCHandle)(new IntPtr(*((int*)(openparenthesis)))));
			openReleased.Free();
			*((int*)(openparenthesis)) = 0;
			delete(((void*)(openparenthesis)));
		}
		
		// If the content handle's target is not an ObjectBaseCollection, the cast throws before
		// Free runs. The content cell and handle are then left as they were, and the exception
		// leaves the method.
		if ((content != null)) {
			GCHandle contentHandle = ((GCHandle)(new IntPtr(*((int*)(content)))));
			parenthesis.Content = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)(contentHandle.Target));
			GCHandle contentReleased = ((GCHandle)(new IntPtr(*((int*)(content)))));
			contentReleased.Free();
			*((int*)(content)) = 0;
			delete(((void*)(content)));
		}
		
		// The closing mark follows the same pattern; a null here leaves CloseParenthesis as the
		// factory set it.
		if ((closeparenthesis != null)) {
			GCHandle closeHandle = ((GCHandle)(new IntPtr(*((int*)(closeparenthesis)))));
			parenthesis.CloseParenthesis = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(closeHandle.Target));
			GCHandle closeReleased = ((GCHandle)(new IntPtr(*((int*)(closeparenthesis)))));
			closeReleased.Free();
			*((int*)(closeparenthesis)) = 0;
			delete(((void*)(closeparenthesis)));
		}
		
		// The result cell is allocated only after all three input cells are handled.
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				// The handle created here roots the Parenthesis together with everything now
				// hanging off it, such as the content collection.
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(parenthesis)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			// Frees the result cell only on the exceptional path; both normal paths set completed
			// first.
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// Same as the shorter CreateParenthesis, with the source position written onto the ObjectBase
	/// view after the parts are attached.
	/// </summary>
	internal static unsafe ay* CreateParenthesis(CCreateObjects* creator, ay* openparenthesis, az* content, ay* closeparenthesis, int row, int charposition, int token) {
		Jalnora.Architecture.Language.Parser.Data.Parenthesis parenthesis = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetParenthesisFactory().CreateParenthesisData();
		if ((openparenthesis != null)) {
			GCHandle openHandle = ((GCHandle)(new IntPtr(*((int*)(openparenthesis)))));
			parenthesis.OpenParenthesis = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(openHandle.Target));
			GCHandle openReleased = ((GCHandle)(new IntPtr(*((int*)(openparenthesis)))));
			openReleased.Free();
			*((int*)(openparenthesis)) = 0;
			delete(((void*)(openparenthesis)));
		}
		
		// An empty collection is still a non-null cell, so it is attached like any other. Only a
		// null pointer skips the assignment.
		if ((content != null)) {
			GCHandle contentHandle = ((GCHandle)(new IntPtr(*((int*)(content)))));
			parenthesis.Content = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)(contentHandle.Target));
			GCHandle contentReleased = ((GCHandle)(new IntPtr(*((int*)(content)))));
			contentReleased.Free();
			*((int*)(content)) = 0;
			delete(((void*)(content)));
		}
		
		if ((closeparenthesis != null)) {
			GCHandle closeHandle = ((GCHandle)(new IntPtr(*((int*)(closeparenthesis)))));
			parenthesis.CloseParenthesis = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(closeHandle.Target));
			GCHandle closeReleased = ((GCHandle)(new IntPtr(*((int*)(closeparenthesis)))));
			closeReleased.Free();
			*((int*)(closeparenthesis)) = 0;
			delete(((void*)(closeparenthesis)));
		}
		
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(parenthesis)).Row = row;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(parenthesis)).CharPosition = charposition;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(parenthesis)).Token = token;
		// By this point row, charposition and token are stored, so the wrapped Parenthesis carries
		// its position.
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(parenthesis)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			// A null result leaves the caller with nothing to free, since the input cells are
			// already gone.
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// Builds a Prefix whose only input here is its parameter list. When parameters is null,
	/// Parameters keeps whatever value the factory gave it.
	/// </summary>
	internal static unsafe ay* CreatePrefix(CCreateObjects* creator, az* parameters) {
		Jalnora.Architecture.Language.Parser.Data.Prefix prefix = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetPrefixFactory().CreatePrefixData();
		// Parameters is reached through the CommandLine view of the Prefix, and the handle's
		// target must be an ObjectBaseCollection for the cast to succeed.
		if ((parameters != null)) {
			GCHandle parametersHandle = ((GCHandle)(new IntPtr(*((int*)(parameters)))));
			((Jalnora.Architecture.Language.Parser.Data.CommandLine)(prefix)).Parameters = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)(parametersHandle.Target));
			GCHandle parametersReleased = ((GCHandle)(new IntPtr(*((int*)(parameters)))));
			parametersReleased.Free();
			*((int*)(parameters)) = 0;
			delete(((void*)(parameters)));
		}
		
		// Wraps the Prefix the same way the other creators wrap their results, so one release
		// routine fits all of them.
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(prefix)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// Adds a name, set through the Commands view of the Prefix. parameters is taken out before
	/// name, and both cells are consumed.
	/// </summary>
	internal static unsafe ay* CreatePrefix(CCreateObjects* creator, az* parameters, ay* name) {
		Jalnora.Architecture.Language.Parser.Data.Prefix prefix = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetPrefixFactory().CreatePrefixData();
		if ((parameters != null)) {
			GCHandle parametersHandle = ((GCHandle)(new IntPtr(*((int*)(parameters)))));
			((Jalnora.Architecture.Language.Parser.Data.CommandLine)(prefix)).Parameters = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)(parametersHandle.Target));
			GCHandle parametersReleased = ((GCHandle)(new IntPtr(*((int*)(parameters)))));
			parametersReleased.Free();
			*((int*)(parameters)) = 0;
			delete(((void*)(parameters)));
		}
		
		// The name handle targets a single ObjectBase, not a collection, unlike parameters above.
		if ((name != null)) {
			GCHandle nameHandle = ((GCHandle)(new IntPtr(*((int*)(name)))));
			((Jalnora.Architecture.Language.Parser.Data.Commands)(prefix)).Name = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(nameHandle.Target));
			GCHandle nameReleased = ((GCHandle)(new IntPtr(*((int*)(name)))));
			nameReleased.Free();
			*((int*)(name)) = 0;
			delete(((void*)(name)));
		}
		
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				// The Prefix is rooted only after both parts are attached, so the handle covers
				// the finished object.
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(prefix)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// The fullest Prefix overload: it sets parameters, then name, then the source position, and
	/// only then wraps the result.
	/// </summary>
	internal static unsafe ay* CreatePrefix(CCreateObjects* creator, az* parameters, ay* name, int row, int charposition, int token) {
		Jalnora.Architecture.Language.Parser.Data.Prefix prefix = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetPrefixFactory().CreatePrefixData();
		if ((parameters != null)) {
			GCHandle parametersHandle = ((GCHandle)(new IntPtr(*((int*)(parameters)))));
			((Jalnora.Architecture.Language.Parser.Data.CommandLine)(prefix)).Parameters = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)(parametersHandle.Target));
			GCHandle parametersReleased = ((GCHandle)(new IntPtr(*((int*)(parameters)))));
			parametersReleased.Free();
			*((int*)(parameters)) = 0;
			delete(((void*)(parameters)));
		}
		
		// As in the two-part overload, a null name leaves Name unset by this call.
		if ((name != null)) {
			GCHandle nameHandle = ((GCHandle)(new IntPtr(*((int*)(name)))));
			((Jalnora.Architecture.Language.Parser.Data.Commands)(prefix)).Name = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(nameHandle.Target));
			GCHandle nameReleased = ((GCHandle)(new IntPtr(*((int*)(name)))));
			nameReleased.Free();
			*((int*)(name)) = 0;
			delete(((void*)(name)));
		}
		
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(prefix)).Row = row;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(prefix)).CharPosition = charposition;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(prefix)).Token = token;
		// Row, charposition and token come straight from the arguments with no range check; for
		// instance, a row of -1 is stored as -1.
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(prefix)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// No cell is consumed here. The id goes onto the WordWithId view, and the Property is wrapped
	/// at once.
	/// </summary>
	internal static unsafe ay* CreateProperty(CCreateObjects* creator, int id) {
		Jalnora.Architecture.Language.Parser.Data.Property property = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetPropertyFactory().CreatePropertyData();
		((Jalnora.Architecture.Language.Parser.Data.WordWithId)(property)).Id = id;
		// Even this smallest creator may return null when @new yields no cell; here nothing else
		// has been freed in that case.
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(property)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// The blanks cell, if given, is consumed, and its object becomes the Property's Blanks through
	/// the WordWithBlanks view.
	/// </summary>
	internal static unsafe ay* CreateProperty(CCreateObjects* creator, int id, ay* blanks) {
		Jalnora.Architecture.Language.Parser.Data.Property property = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetPropertyFactory().CreatePropertyData();
		((Jalnora.Architecture.Language.Parser.Data.WordWithId)(property)).Id = id;
		// Id is already set before blanks is read, so a failed cast on blanks leaves a Property
		// that carries an id but is never returned.
		if ((blanks != null)) {
			GCHandle blanksHandle = ((GCHandle)(new IntPtr(*((int*)(blanks)))));
			((Jalnora.Architecture.Language.Parser.Data.WordWithBlanks)(property)).Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(blanksHandle.Target));
			GCHandle blanksReleased = ((GCHandle)(new IntPtr(*((int*)(blanks)))));
			blanksReleased.Free();
			*((int*)(blanks)) = 0;
			delete(((void*)(blanks)));
		}
		
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(property)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// Text is assigned exactly as given, null included, after blanks. It is a managed argument
	/// rather than a cell, so nothing is freed for it.
	/// </summary>
	internal static unsafe ay* CreateProperty(CCreateObjects* creator, int id, ay* blanks, string text) {
		Jalnora.Architecture.Language.Parser.Data.Property property = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetPropertyFactory().CreatePropertyData();
		((Jalnora.Architecture.Language.Parser.Data.WordWithId)(property)).Id = id;
		if ((blanks != null)) {
			GCHandle blanksHandle = ((GCHandle)(new IntPtr(*((int*)(blanks)))));
			((Jalnora.Architecture.Language.Parser.Data.WordWithBlanks)(property)).Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(blanksHandle.Target));
			GCHandle blanksReleased = ((GCHandle)(new IntPtr(*((int*)(blanks)))));
			blanksReleased.Free();
			*((int*)(blanks)) = 0;
			delete(((void*)(blanks)));
		}
		
		((Jalnora.Architecture.Language.Parser.Data.Word)(property)).Text = text;
		// At this point the Property holds id, optional blanks and text, and it is wrapped for
		// return.
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(property)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// The fullest Property overload. It sets id, then blanks, then text, then the source position,
	/// all before wrapping.
	/// </summary>
	internal static unsafe ay* CreateProperty(CCreateObjects* creator, int id, ay* blanks, string text, int row, int charposition, int token) {
		Jalnora.Architecture.Language.Parser.Data.Property property = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetPropertyFactory().CreatePropertyData();
		((Jalnora.Architecture.Language.Parser.Data.WordWithId)(property)).Id = id;
		if ((blanks != null)) {
			GCHandle blanksHandle = ((GCHandle)(new IntPtr(*((int*)(blanks)))));
			((Jalnora.Architecture.Language.Parser.Data.WordWithBlanks)(property)).Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(blanksHandle.Target));
			GCHandle blanksReleased = ((GCHandle)(new IntPtr(*((int*)(blanks)))));
			blanksReleased.Free();
			*((int*)(blanks)) = 0;
			delete(((void*)(blanks)));
		}
		
		((Jalnora.Architecture.Language.Parser.Data.Word)(property)).Text = text;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(property)).Row = row;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(property)).CharPosition = charposition;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(property)).Token = token;
		// Same allocation and rollback pattern as the other creators; only the rooted object
		// differs.
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(property)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// Pairs a sentence object with the punctuation that follows it. Both cells are consumed, and
	/// either may be null.
	/// </summary>
	internal static unsafe ay* CreatePunctuatedSentence(CCreateObjects* creator, ay* sentence, ay* punctuation) {
		Jalnora.Architecture.Language.Parser.Data.PunctuatedSentence punctuatedSentence = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetPunctuatedSentenceFactory().CreatePunctuatedSentenceData();
		// The sentence cell is read, freed, zeroed and deleted before the punctuation cell is
		// touched.
		if ((sentence != null)) {
			GCHandle sentenceHandle = ((GCHandle)(new IntPtr(*((int*)(sentence)))));
			punctuatedSentence.Sentence = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(sentenceHandle.Target));
			GCHandle sentenceReleased = ((GCHandle)(new IntPtr(*((int*)(sentence)))));
			sentenceReleased.Free();
			*((int*)(sentence)) = 0;
			delete(((void*)(sentence)));
		}
		
		// Punctuation here is a single ObjectBase taken from its cell, typically one built by
		// CreatePunctuation below and passed back in.
		if ((punctuation != null)) {
			GCHandle punctuationHandle = ((GCHandle)(new IntPtr(*((int*)(punctuation)))));
			punctuatedSentence.Punctuation = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(punctuationHandle.Target));
			GCHandle punctuationReleased = ((GCHandle)(new IntPtr(*((int*)(punctuation)))));
			punctuationReleased.Free();
			*((int*)(punctuation)) = 0;
			delete(((void*)(punctuation)));
		}
		
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				// Rooting the PunctuatedSentence also keeps its Sentence and Punctuation reachable
				// through its properties.
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(punctuatedSentence)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// Same as the two-part overload, with row, charposition and token recorded after both parts
	/// are attached.
	/// </summary>
	internal static unsafe ay* CreatePunctuatedSentence(CCreateObjects* creator, ay* sentence, ay* punctuation, int row, int charposition, int token) {
		Jalnora.Architecture.Language.Parser.Data.PunctuatedSentence punctuatedSentence = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetPunctuatedSentenceFactory().CreatePunctuatedSentenceData();
		if ((sentence != null)) {
			GCHandle sentenceHandle = ((GCHandle)(new IntPtr(*((int*)(sentence)))));
			punctuatedSentence.Sentence = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(sentenceHandle.Target));
			GCHandle sentenceReleased = ((GCHandle)(new IntPtr(*((int*)(sentence)))));
			sentenceReleased.Free();
			*((int*)(sentence)) = 0;
			delete(((void*)(sentence)));
		}
		
		if ((punctuation != null)) {
			GCHandle punctuationHandle = ((GCHandle)(new IntPtr(*((int*)(punctuation)))));
			punctuatedSentence.Punctuation = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(punctuationHandle.Target));
			GCHandle punctuationReleased = ((GCHandle)(new IntPtr(*((int*)(punctuation)))));
			punctuationReleased.Free();
			*((int*)(punctuation)) = 0;
			delete(((void*)(punctuation)));
		}
		
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(punctuatedSentence)).Row = row;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(punctuatedSentence)).CharPosition = charposition;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(punctuatedSentence)).Token = token;
		// The position is set last, so it describes the whole pair rather than either part.
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(punctuatedSentence)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// Builds a Punctuation from its id alone; no input cell is consumed.
	/// </summary>
	internal static unsafe ay* CreatePunctuation(CCreateObjects* creator, int id) {
		Jalnora.Architecture.Language.Parser.Data.Punctuation punctuation = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetPunctuationFactory().CreatePunctuationData();
		((Jalnora.Architecture.Language.Parser.Data.WordWithId)(punctuation)).Id = id;
		// Only the result cell is allocated, so a null return leaves nothing behind for the caller
		// to free.
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(punctuation)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// Adds blanks to the id-only form, consuming the blanks cell through the same free, zero and
	/// delete steps.
	/// </summary>
	internal static unsafe ay* CreatePunctuation(CCreateObjects* creator, int id, ay* blanks) {
		Jalnora.Architecture.Language.Parser.Data.Punctuation punctuation = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetPunctuationFactory().CreatePunctuationData();
		((Jalnora.Architecture.Language.Parser.Data.WordWithId)(punctuation)).Id = id;
		if ((blanks != null)) {
			GCHandle blanksHandle = ((GCHandle)(new IntPtr(*((int*)(blanks)))));
			((Jalnora.Architecture.Language.Parser.Data.WordWithBlanks)(punctuation)).Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(blanksHandle.Target));
			GCHandle blanksReleased = ((GCHandle)(new IntPtr(*((int*)(blanks)))));
			blanksReleased.Free();
			*((int*)(blanks)) = 0;
			delete(((void*)(blanks)));
		}
		
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				// The Punctuation is rooted with its id and blanks already set.
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(punctuation)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// Text is stored after blanks through the Word view, and it may be null.
	/// </summary>
	internal static unsafe ay* CreatePunctuation(CCreateObjects* creator, int id, ay* blanks, string text) {
		Jalnora.Architecture.Language.Parser.Data.Punctuation punctuation = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetPunctuationFactory().CreatePunctuationData();
		((Jalnora.Architecture.Language.Parser.Data.WordWithId)(punctuation)).Id = id;
		if ((blanks != null)) {
			GCHandle blanksHandle = ((GCHandle)(new IntPtr(*((int*)(blanks)))));
			((Jalnora.Architecture.Language.Parser.Data.WordWithBlanks)(punctuation)).Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(blanksHandle.Target));
			GCHandle blanksReleased = ((GCHandle)(new IntPtr(*((int*)(blanks)))));
			blanksReleased.Free();
			*((int*)(blanks)) = 0;
			delete(((void*)(blanks)));
		}
		
		((Jalnora.Architecture.Language.Parser.Data.Word)(punctuation)).Text = text;
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				// The wrapped cell holds the integer value of this new handle, read back later the
				// same way the inputs were read above.
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(punctuation)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
	/// <summary>
	/// The fullest Punctuation overload: id, blanks, text and source position, in that order, then
	/// wrapping.
	/// </summary>
	internal static unsafe ay* CreatePunctuation(CCreateObjects* creator, int id, ay* blanks, string text, int row, int charposition, int token) {
		Jalnora.Architecture.Language.Parser.Data.Punctuation punctuation = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory
		.GetPunctuationFactory().CreatePunctuationData();
		((Jalnora.Architecture.Language.Parser.Data.WordWithId)(punctuation)).Id = id;
		if ((blanks != null)) {
			GCHandle blanksHandle = ((GCHandle)(new IntPtr(*((int*)(blanks)))));
			((Jalnora.Architecture.Language.Parser.Data.WordWithBlanks)(punctuation)).Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(blanksHandle.Target));
			GCHandle blanksReleased = ((GCHandle)(new IntPtr(*((int*)(blanks)))));
			blanksReleased.Free();
			*((int*)(blanks)) = 0;
			delete(((void*)(blanks)));
		}
		
		((Jalnora.Architecture.Language.Parser.Data.Word)(punctuation)).Text = text;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(punctuation)).Row = row;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(punctuation)).CharPosition = charposition;
		((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(punctuation)).Token = token;
		// As in every creator here, the cell is deleted in finally only if GCHandle.Alloc or the
		// store throws.
		ay* result = ((ay*)(@new(4u)));
		bool completed = false;
		try {
			if ((result != null)) {
				IntPtr handle = ((IntPtr)(GCHandle.Alloc(punctuation)));
				*((int*)(result)) = ((int)(handle.ToPointer()));
				completed = true;
				return result;
			}
			completed = true;
			return null;
			
		} finally  {
			if ((completed == false)) {
				delete(((void*)(result)));
			}
			
		}
		
	}
	
}
